/*
 * Drives a Unity camera over a 3D map. Height is clamped between 8 and a map-dependent maximum,
 * and tilt is tied linearly to height, from 25 to 45 degrees. Every zoom recomputes the movement
 * bounds, the z offset between the camera and the ground point at screen center, and the visible
 * ground footprint. It then makes a tiny move so the position is re-clamped. Moves subtract deltas
 * from the camera's local position, clamp them, refresh viewRect and raise onMove; viewRect, 40
 * percent larger than the footprint, backs the InCamera tests. Load must run first because the
 * bounds use the Graph3D size.
 */
using System;
using DG.Tweening;
using LuaFramework;
using UnityEngine;

using Rome.Map.MapModel;
namespace Rome.Map.View
{
    /// <summary>
    /// 场景区域 + 场景固定区域
    /// </summary>
    public class Map3DCamera
    {
        //屏幕center的世界坐标 - 边界 ==  边界 - screenMoved小于边界差
        //会导致最外边永远有一圈screenCenter的世界坐标 - 边界  的间隙
        //所以设置为1, 别太大吧？
        private const float BORDER_CLAMP = 1;
        private const float CAM_POS_Y_MIN = 8;
        private const float CAM_POS_Y_MAX = 60;
        private const float CAM_POS_Y_DEFAULT = 15;

        private const float CAM_R_X_MIN = 25;
        private const float CAM_R_X_MAX = 45;

        /// <summary>
        /// onMove and onMoveTo receive old position minus new position in x and z; onZoom receives
        /// the old and the new height.
        /// </summary>
        public Delegates.NotifierFloatFloat onMove;
        public Delegates.NotifierFloatFloat onMoveTo;
        public Delegates.NotifierFloatFloat onZoom;

        public Camera cam
        {
            get;
            private set;
        }
        private Graph3D graph3D;

        /// <summary>
        /// 不同角度在z上的偏移值也不一样
        /// camY值是按角度90计算得来，所以不等于 graph3D高度的最大值
        /// </summary>
        private float camPosYMax;
        /// <summary>
        /// 角度将直接影响z上的偏移
        /// </summary>
        private float screenCenterWorldZ;

        /// <summary>
        /// viewCornersZero holds the ground footprint relative to the camera's x/z; viewCorners
        /// holds the same corners in world space.
        /// </summary>
        public Vector3[] viewCornersZero = new Vector3[4];
        public Vector3[] viewCorners = new Vector3[4];
        public Rect viewRect = new Rect();

        private Tweener moveTweener;
        private Vector3 moveTweenerEnd;
        private Vector3 moveTweenerStart;

        /// <summary>
        /// A tweenZoomY of 0 marks that no zoom tween is in progress.
        /// </summary>
        private float tweenZoomYSpeed;
        private float tweenZoomY;

        /// <summary>
        /// 相机的可视范围。边界判断
        /// </summary>
        private float viewXLen;
        private float viewZLen;
        /// <summary>
        /// 相机任何情况下的边界offset值 
        /// </summary>
        public float minX = 0;
        public float minZ = 0;
        public float maxX;
        public float maxZ;

        public Map3DCamera(Camera camera)
        {
            cam = camera;
            LuaFramework.ScreenUtils.ApplyPixelRect(cam);
        }

        /// <summary>
        /// 设置地面在工程中的Z： 世界坐标
        /// 屏幕中心的Z: 相机坐标
        /// 
        /// 相机和属幕中心的对应关系： tan(θ + Y相机的角度) = z / 相机Y position
        /// 地面到摄影机的高度 / Z == tanθ
        /// </summary>
        private float ScreenCenterWorldZToCamZ(float z)
        {
            // At height 15 and tilt 30 degrees the offset is 15/tan30 ≈ 25.98, so world z 100
            // becomes camera z ≈ 74.02.
            return z - screenCenterWorldZ;
        }

        private float ScreenCenterCamZToWorldZ(float z)
        {
            return z + screenCenterWorldZ;
        }

        private void UpdateScreenCenterWorldZ()
        {
            float cameraRotationX = cam.transform.localEulerAngles.x;
            float cameraPositionY = cam.transform.localPosition.y;
            //假想一个直角三角形，求出临边
            screenCenterWorldZ = cameraPositionY / Mathf.Tan(cameraRotationX * Mathf.Deg2Rad);
        }


        public void Dispose()
        {
        }


        /// <summary>
        /// 2D and 3D
        /// </summary>
        public bool Enabled
        {
            get { return cam.enabled; }
            set { cam.enabled = value; }
        }

        /// <summary>
        /// 范围判断
        /// </summary>
        public bool InCamera(Vector3 worldV3)
        {
            return InCamera(new Vector2(worldV3.x, worldV3.z));
        }
        public bool InCamera(Vector2 worldV2)
        {
            return viewRect.Contains(worldV2);
        }

        public bool InCamera(Center center)
        {
            // A center counts as visible if any one of its corners falls inside viewRect.
            for (int i = 0; i < center.corners.Count; i++)
            {
                if (InCamera(Graph3D.V2_2to3(center.corners[i].point)))
                {
                    return true;
                }
            }
            return false;
        }

        public void Load(Transform root3D, Graph3D graph3D)
        {
            this.graph3D = graph3D;
            
            InitCamPosYMax();
            // ZoomTo returns false when the clamped default height equals the current one; the
            // recalculations Zoom would have done are then done here.
            bool zoomed = ZoomTo(CAM_POS_Y_DEFAULT);
            if (!zoomed)
            {
                UpdateMoveClampValue();
                UpdateScreenCenterWorldZ();
                UpdateViewBase();
                // The tiny z step makes Move re-clamp the position into the new bounds; if that
                // changes it, the view is refreshed and onMove is raised.
                Move(0f, 0.0001f);
            }
        }

        public void TweenMoveToWorldPoint(float x, float z, float duration)
        {
            if (moveTweener != null)
            {
                // Detaching the handlers before Kill keeps the replaced tween from raising
                // callbacks.
                moveTweener.onUpdate -= OnMoveTweenerUpdate;
                moveTweener.onComplete -= OnMoveTweenerComplete;
                moveTweener.Kill();
                moveTweener = null;
            }
            moveTweenerStart = cam.transform.localPosition;
            z = ScreenCenterWorldZToCamZ(z);
            // The target is converted to camera z and clamped first, so the tween never leaves the
            // bounds.
            MoveClamp(ref x, ref z);
            moveTweenerEnd = new Vector3(x, cam.transform.localPosition.y, z);
            moveTweener = cam.transform.DOLocalMove(moveTweenerEnd, duration, false);
            moveTweener.onUpdate += OnMoveTweenerUpdate;
            moveTweener.onComplete += OnMoveTweenerComplete;
        }
        private void OnMoveTweenerUpdate()
        {
            // Each tween frame refreshes viewRect and raises onMove with a zero delta.
            AfterMove(0, 0);
        }
        private void OnMoveTweenerComplete()
        {
            if (onMoveTo != null)
            {
                onMoveTo(moveTweenerStart.x - moveTweenerEnd.x, moveTweenerStart.z - moveTweenerEnd.z);
            }
        }

        /// <summary>
        /// 设置 屏幕中心对应地图的坐标点
        /// </summary>
        /// <param name="x">世界坐标</param>
        /// <param name="z">世界坐标</param>
        public bool MoveToWorldPoint(float x, float z)
        {
            return MoveTo(x, ScreenCenterWorldZToCamZ(z));
        }

        /// <summary>
        /// 把 屏幕中心对应地图的坐标点 移动到 参数值 
        /// </summary>
        /// <param name="x">相机坐标</param>
        /// <param name="z">相机坐标</param>
        public bool MoveTo(float x, float z)
        {
            Vector3 p = cam.transform.localPosition;
            // Move subtracts its arguments, so passing current minus target lands on the target
            // before clamping. onMoveTo then gets the requested delta, not the clamped one.
            if (Move(p.x - x, p.z - z))
            {
                if (onMoveTo != null)
                {
                    onMoveTo(p.x - x, p.z - z);
                }
                return true;
            }
            return false;
        }

        internal bool MoveScreen(float percentX, float percentZ)
        {
            // Fractions of the visible footprint; 0.5 with viewXLen 40 moves 20 units.
            float tx = percentX * viewXLen;
            float tz = percentZ * viewZLen;
            return Move(tx, tz);
        }

        internal bool Move(float x, float z)
        {
            Vector3 lp = cam.transform.localPosition;
            // A positive delta moves the camera toward lower coordinates, like dragging the map.
            float posx = lp.x - x;
            float posz = lp.z - z;
            MoveClamp(ref posx, ref posz);
            // Returns false when clamping leaves the position unchanged, e.g. when pushing against
            // a bound.
            if (lp.x != posx || lp.z != posz)
            {
                cam.transform.localPosition = new Vector3(posx, cam.transform.localPosition.y, posz);
                AfterMove(lp.x - posx, lp.z - posz);
                return true;
            }
            return false;
        }

        private void AfterMove(float x, float z)
        {
            UpdateView();
            if (onMove != null)
            {
                onMove(x, z);
            }
        }

        internal bool Move(Vector2 v2)
        {
            return Move(v2.x, v2.y);
        }

        public void TweenZoomTo(float y, float ySpeed)
        {
            if (tweenZoomY != 0)
            {
                return;
            }
            tweenZoomY = y;
            // The sign follows the direction to the target, so the update can test for reaching or
            // passing it.
            tweenZoomYSpeed = y > cam.transform.localPosition.y ? Mathf.Abs(ySpeed) : -Mathf.Abs(ySpeed);
            // Runs every LateUpdate until TweenZoomEnd unsubscribes it.
            MonoLinker.Instance.onLateUpdate += TweenZoomUpdate;
        }
        private void TweenZoomEnd()
        {
            MonoLinker.Instance.onLateUpdate -= TweenZoomUpdate;
            tweenZoomY = 0;
        }
        private void TweenZoomUpdate()
        {
            // The tween stops on reaching or passing the target, or when Zoom changes nothing
            // because a height bound was hit.
            bool zoomResult = Zoom(tweenZoomYSpeed * Time.deltaTime);
            if (zoomResult)
            {
                if (tweenZoomYSpeed > 0)
                {
                    if (cam.transform.localPosition.y >= tweenZoomY)
                    {
                        TweenZoomEnd();
                    }
                }
                else
                {
                    if (cam.transform.localPosition.y <= tweenZoomY)
                    {
                        TweenZoomEnd();
                    }
                }
            }
            else
            {
                TweenZoomEnd();
            }
        }

        public bool ZoomTo(float y)
        {
            return Zoom(y - cam.transform.localPosition.y);
        }

        internal bool Zoom(float y)
        {
            Vector3 lp = cam.transform.localPosition;
            float py = cam.transform.localPosition.y + y;
            ZoomClampY(ref py);
            if (py != lp.y)
            {
                Vector3 lr = cam.transform.localRotation.eulerAngles;
                // Tilt follows the clamped height, so height and angle always change together.
                float rx = GetRotationXByPosY(py);
                cam.transform.localRotation = Quaternion.Euler(rx, lr.y, lr.z);
                float pz = cam.transform.localPosition.z;
                float oldoffset = cam.transform.localPosition.y / Mathf.Tan(lr.x * Mathf.Deg2Rad);
                float newoffset = py / Mathf.Tan(rx * Mathf.Deg2Rad);
                // z is shifted so the screen center keeps its ground point: height 15 at 30
                // degrees gives 25.98, and height 20 at 35 degrees gives 28.56, so pz drops by
                // 2.58.
                pz -= newoffset - oldoffset;
                cam.transform.localPosition = new Vector3(lp.x, py, pz);

                //在改变 FOV 或 Position 之后必须的动作
                UpdateMoveClampValue();
                UpdateScreenCenterWorldZ();
                UpdateViewBase();
                if (onZoom != null)
                {
                    onZoom(lp.y, py);
                }

                //UnClamp时, 不改变位置 上面的Zoom引发的Move不参数
                Move(0, 0.0001f);
                return true;
            }
            return false;
        }

        private void UpdateViewBase()
        {
            float cameraPositionY = cam.transform.position.y;
            float cameraFieldOfViewY = cam.fieldOfView;
            // The horizontal field of view is approximated as the vertical one times the aspect
            // ratio.
            float cameraFieldOfViewX = cameraFieldOfViewY * cam.aspect;
            float cameraRotationX = cam.transform.localEulerAngles.x;


            float cameraFieldOfViewYHalf = cameraFieldOfViewY * 0.5f;
            //先求斜边的角度，然后再余弦求邻边距离
            float rotateZEx = cameraRotationX + cameraFieldOfViewYHalf;
            // The steeper ray, at tilt plus half the field of view, hits the near edge; the
            // flatter one hits the far edge. At height 15, tilt 30 and fov 40: 50 degrees gives
            // near ≈ 12.59 and 10 degrees gives far ≈ 85.07.
            float rotateZOffset = rotateZEx - cameraFieldOfViewY;

            float cosAdjYEx = cameraPositionY / Mathf.Tan(rotateZEx * Mathf.Deg2Rad);//邻边y 上
            float cosAdjYOffset = cameraPositionY / Mathf.Tan(rotateZOffset * Mathf.Deg2Rad); //邻边y 下

            float cosSrcYEx = cameraPositionY / Mathf.Sin(rotateZEx * Mathf.Deg2Rad);//斜边y 上
            // Slant distances to the near and far edges; each half-width is the slant distance
            // times the sine of half the horizontal angle.
            float cosSrcYOffset = cameraPositionY / Mathf.Sin(rotateZOffset * Mathf.Deg2Rad);//斜边y 下

            float sinAdjXEx = Mathf.Sin(cameraFieldOfViewX * 0.5f * Mathf.Deg2Rad) * cosSrcYEx;//在FOV范围内，x 左
            float sinAdjXOffset = Mathf.Sin(cameraFieldOfViewX * 0.5f * Mathf.Deg2Rad) * cosSrcYOffset;//在FOV范围内，x 右

            //真实的边界范围。改变为4个点的话，则是屏幕出现黑窗
            viewCornersZero[0] = new Vector3(-sinAdjXOffset, 0, cosAdjYOffset);
            viewCornersZero[1] = new Vector3(sinAdjXOffset, 0, cosAdjYOffset);
            viewCornersZero[2] = new Vector3(-sinAdjXEx, 0, cosAdjYEx);
            viewCornersZero[3] = new Vector3(sinAdjXEx, 0, cosAdjYEx);
            viewZLen = cosAdjYOffset - cosAdjYEx;
            viewXLen = sinAdjXEx + sinAdjXOffset;
            UpdateView();
        }

        private void UpdateView()
        {
            Vector3 camPos = cam.transform.position;
            viewCorners[0].Set(viewCornersZero[0].x + camPos.x, viewCornersZero[0].y, viewCornersZero[0].z + camPos.z);
            viewCorners[1].Set(viewCornersZero[1].x + camPos.x, viewCornersZero[1].y, viewCornersZero[1].z + camPos.z);
            viewCorners[2].Set(viewCornersZero[2].x + camPos.x, viewCornersZero[2].y, viewCornersZero[2].z + camPos.z);
            viewCorners[3].Set(viewCornersZero[3].x + camPos.x, viewCornersZero[3].y, viewCornersZero[3].z + camPos.z);

            //扩展相机的可视范围
            float viewXLen = viewCorners[1].x - viewCorners[0].x;
            float viewZLen = viewCorners[1].z - viewCorners[3].z;
            viewRect.Set(viewCorners[0].x - viewXLen * 0.2f, viewCorners[2].z - viewZLen * 0.2f, viewXLen * 1.4f, viewZLen * 1.4f);
        }

        private void InitCamPosYMax()
        {
            // camPosYMax ends as the smallest of 60, the limit from map height and the limit from
            // map width.
            camPosYMax = CAM_POS_Y_MAX;

            #region 由地图的长宽限制 camPosYMax, 以免相机的可视范围超过地图

            float srcRotationXMax = CAM_R_X_MAX;
            // A 2-unit margin is taken off the map height.
            float srcFovY = graph3D.height - 2;
            float cameraFieldOfViewY = cam.fieldOfView;
            float cameraFieldOfViewYHalf = cameraFieldOfViewY * 0.5f;

            float rotationXRadMax = srcRotationXMax - cameraFieldOfViewYHalf; //最大视角射线 与 地平面的角度
            float rotationXRadMin = srcRotationXMax + cameraFieldOfViewYHalf; //最小视角射线 与 地平面的角度
            float fovYntersectionVerticalLen = Mathf.Sin(rotationXRadMax * Mathf.Deg2Rad) * srcFovY;
            float cameraPositionLen = fovYntersectionVerticalLen / Mathf.Sin(cameraFieldOfViewY * Mathf.Deg2Rad);
            float yLineCameraFovIntersectionVerticalLen = Mathf.Sin(rotationXRadMin * Mathf.Deg2Rad) * cameraPositionLen;

            //取小值
            if (camPosYMax > yLineCameraFovIntersectionVerticalLen)
            {
                camPosYMax = yLineCameraFovIntersectionVerticalLen;
            }

            srcFovY = graph3D.width - 2;

            // The horizontal field of view is derived from the screen aspect.
            cameraFieldOfViewY = cam.fieldOfView * ScreenUtils.cameraWidth / ScreenUtils.cameraHeight;
            cameraFieldOfViewYHalf = cameraFieldOfViewY * 0.5f;

            // This is the height at which half the horizontal field just covers half of the map
            // width less 2.
            fovYntersectionVerticalLen = srcFovY / 2 / Mathf.Tan(cameraFieldOfViewYHalf * Mathf.Deg2Rad);
           
            if (camPosYMax > fovYntersectionVerticalLen)
            {
                camPosYMax = fovYntersectionVerticalLen;
            }
            if (camPosYMax < CAM_POS_Y_MIN)
            {
                Debug.LogError("地图过小，不支持。把相机调整到最低，相机的可视范围依然超过了地图大小");
            }
            #endregion
        }

        private float GetRotationXByPosY(float posY)
        {
            // Linear mapping: height 8 gives 25 degrees and camPosYMax gives 45. With camPosYMax
            // 60, height 34 gives 35 degrees.
            float rx = (posY - CAM_POS_Y_MIN) / (camPosYMax - CAM_POS_Y_MIN) * (CAM_R_X_MAX - CAM_R_X_MIN) + CAM_R_X_MIN;
            return rx;
        }

        private void ZoomClampY(ref float y)
        {
            if (y < CAM_POS_Y_MIN)
            {
                y = CAM_POS_Y_MIN;
            }
            else
            {
                if (y > camPosYMax)
                {
                    y = camPosYMax;
                }
            }
        }
        /// <summary>
        /// 已经没用了
        /// </summary>
        private void ZoomClampRX(ref float rx)
        {
            if (rx < CAM_R_X_MIN)
            {
                rx = CAM_R_X_MIN;
            }
            else if (rx > CAM_R_X_MAX)
            {
                rx = CAM_R_X_MAX;
            }
        }


        private void UpdateMoveClampValue()
        {
            float cameraFieldOfViewY = cam.fieldOfView;
            float cameraPositionY = cam.transform.position.y;
            // Tilt measured from vertical rather than from the ground.
            float cameraRotationX = 90 - cam.transform.localEulerAngles.x;
            //因为是直角三角形，分两半
            float cameraFieldOfViewYHalf = cameraFieldOfViewY / 2f * Mathf.Deg2Rad;
            //给定一个尺寸求出srcI (以y轴的长度)
            float cosI = cameraPositionY / Mathf.Cos(cameraFieldOfViewYHalf);
            //以y轴的长度求出tan, 也就是一般x轴的长度
            float tanI = cameraPositionY * Mathf.Tan(cameraFieldOfViewYHalf);
            float xScale = tanI * cam.aspect / cosI;

            //平分的边 + 跟 地图边界的距离
            float deg = (cameraRotationX - cameraFieldOfViewY / 2f) * Mathf.Deg2Rad;

            //左边定点
            float border = cameraPositionY * Mathf.Tan(deg);
            // The ground distances at the two field edges, subtracted from 0 and from the map
            // height, give the z range that keeps both screen edges on the map.
            minZ = 0 - border;
            deg = (cameraRotationX + cameraFieldOfViewY / 2f) * Mathf.Deg2Rad;
            //右边定点
            border = cameraPositionY * Mathf.Tan(deg);
            maxZ = graph3D.height - border;

            //角度的宽
            float cameraWidthLen = cameraPositionY / Mathf.Cos(Mathf.Deg2Rad * (cameraFieldOfViewY / 2f + cameraRotationX));
            //体验最好
            float widthQ = cameraWidthLen * xScale;
            // The x margin comes from the far-edge slant distance scaled by the aspect ratio,
            // keeping the left and right edges inside 0 to width.
            minX = widthQ;
            maxX = graph3D.width - widthQ;
            // Narrows the z range by BORDER_CLAMP at each end.
            minZ += BORDER_CLAMP;
            maxZ -= BORDER_CLAMP;
        }

        private void MoveClamp(ref float x, ref float z)
        {
            // Each axis is clamped on its own; below min gives min, above max gives max.
            if (x < minX)
            {
                x = minX;
            }
            else if (x > maxX)
            {
                x = maxX;
            }
            if (z < minZ)
            {
                z = minZ;
            }
            else if (z > maxZ)
            {
                z = maxZ;
            }
        }
    }
}
