/*
 * Turns touches on a 3D map into drag, pinch-zoom and tap events. The constructor makes sure the
 * map camera has a PhysicsRaycaster and hooks LateUpdate into MonoLinker's late update. Load must
 * then build a flat box collider over the graph, and a press on that collider sets down. While
 * down and enabled, each LateUpdate reads the touches: one finger pans the camera and reports taps
 * through onClick, and two fingers zoom. Dispose unhooks LateUpdate.
 */
using UnityEngine;
using LuaFramework;
using Rome.Map.MapModel;

namespace Rome.Map.View
{
    using Delegates = LuaFramework.Delegates;
    using EventTriggerListener = LuaFramework.EventTriggerListener;
    public class Map3DInput
    {
        private Graph3D graph3D;
        public Delegates.Notifier onBeginZoom;
        public Delegates.Notifier onEndZoom;
        private Map3DCamera mapCamera;

        private BoxCollider boxCollider;

        public Delegates.Notifier onBeginDrag;
        public Delegates.Notifier onEndDrag;
        public bool isCanZoom = true;
        public Delegates.NotifierV3 onClick;
        private const float ZOOM_SPEED = 0.13f;

        /// <summary>
        /// Set by a press on the collider and cleared when the gesture ends, is cancelled or no
        /// touches remain. Touches are read only while it is true.
        /// </summary>
        private bool down = false;

        private bool enabled = true;

        private Vector2 dragBeganPos;
        /// <summary>
        /// Touches from the last two-finger frame handled; each new pinch distance is measured
        /// against them.
        /// </summary>
        private Touch oldTouch1;
        private Touch oldTouch2;
        public Map3DInput(Map3DCamera mapCamera)
        {
            this.mapCamera = mapCamera;
            // Unity's EventSystem needs a PhysicsRaycaster on the camera to deliver pointer
            // presses to 3D colliders such as the one built in Load. One is added only when the
            // camera lacks it.
            if(mapCamera.cam.GetComponent<UnityEngine.EventSystems.PhysicsRaycaster>() == null)
            {
                mapCamera.cam.gameObject.AddComponent<UnityEngine.EventSystems.PhysicsRaycaster>();
            }
            MonoSingle<MonoLinker>.Instance.onLateUpdate += LateUpdate;
        }
        public void Dispose()
        {
            if(MonoSingle<MonoLinker>.HasInstance)
            {
                MonoSingle<MonoLinker>.Instance.onLateUpdate -= LateUpdate;   
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                // Setting the same value does nothing. A real change also toggles the collider, so
                // a disabled input gets no new presses.
                if (enabled == value) return;
                enabled = value;
                if (boxCollider != null)
                {
                    boxCollider.enabled = enabled;
                }
            }
        }

        public void Load(Transform root3D,Graph3D graph3D)
        {
            this.graph3D = graph3D;
            // A reload destroys the old collider's GameObject first, leaving one collider per
            // input.
            if (boxCollider != null)
            {
                Object.DestroyImmediate(boxCollider.gameObject);
            }
            GameObject go = new GameObject("Collider");
            go.isStatic = true;
            go.layer = root3D.gameObject.layer;
            go.transform.parent = root3D;
            this.boxCollider = go.AddComponent<BoxCollider>();
            // The box is flat, with zero height, and because its center is half its size it covers
            // x from 0 to width and z from 0 to height. For example, width 100 and height 60 give
            // center (50, 0, 30).
            boxCollider.size = new Vector3(this.graph3D.width, 0, this.graph3D.height);
            boxCollider.center = boxCollider.size * 0.5f;
            InitEvent();
        }

        private Vector3 WorldSpaceToMapSpace(Vector3 v3)
        {
            // Hit points are expressed in the local space of the camera's parent, not of root3D.
            return mapCamera.cam.transform.parent.InverseTransformPoint(v3);
        }


        private void InitEvent()
        {
            EventTriggerListener.Get(boxCollider.gameObject).onDown = OnDown;
        }

        void OnDown(GameObject go)
        {
            down = true;
        }
        private void LateUpdate()
        {
            if (!enabled) return;
            if(down)
            {
                Touch();
            }
        }
        /// <summary>
        /// 触碰事件
        /// </summary>
        private void Touch()
        {
            //如果触碰数是0个，则鼠标没有按下去过
            if (Input.touchCount <= 0)
            {
                // No touches left means the gesture is over, so processing stops until the next
                // press.
                down = false;
                return;
            }

            //单个手指触碰事件
            if (Input.touchCount == 1)
            {
                Touch touch = Input.GetTouch(0);
                if (touch.phase == TouchPhase.Began)
                {
                    dragBeganPos = touch.position;
                    if (onBeginDrag != null)
                    {
                        onBeginDrag();
                    }
                }
                else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    // A release within 5 pixels of where it began counts as a tap and raycasts for
                    // onClick. onEndDrag fires in either case.
                    if (Vector2.Distance(dragBeganPos, touch.position) < 5f)
                    {
                        TouchClick(touch);
                    }
                    if (onEndDrag != null)
                    {
                        onEndDrag();
                    }
                    down = false;
                }
                else if (touch.phase == TouchPhase.Moved)//手指移动
                {
                    /* 
                     *触摸没有提供移动量，不过你可以自己计算它，
                     *对于任意帧 t，它们的值是这样的：
                     *  Touch.deltaPosition = Touch.position(t) - Touch.position(t - 1）;
                     */
                    //计算触碰时手指的移动位移
                    Vector2 deltaPos = touch.deltaPosition;
                    // The pixel delta is divided by the ScreenUtils camera width and height, so
                    // MoveScreen receives a fraction of the screen.
                    mapCamera.MoveScreen(deltaPos.x / ScreenUtils.cameraWidth, deltaPos.y / ScreenUtils.cameraHeight);
                }
                return;
            }

            //触碰的手指个数大于等于2个

            Touch newTouch1 = Input.GetTouch(0);
            Touch newTouch2 = Input.GetTouch(1);

            // When the second finger lands, both touches become the baseline and no zoom is
            // applied that frame.
            if (newTouch2.phase == TouchPhase.Began)
            {
                oldTouch2 = newTouch2;
                oldTouch1 = newTouch1;
                if (onBeginZoom != null)
                {
                    onBeginZoom();
                }
                return;
            }

            if (newTouch2.phase == TouchPhase.Ended || newTouch2.phase == TouchPhase.Canceled)
            {
                if (onEndZoom != null)
                {
                    onEndZoom();
                }
                down = false;
                return;
            }

            if (newTouch2.phase == TouchPhase.Moved)
            {
                //计算老的两点距离和新的两点间距离，变大要放大模型，变小要缩放模型
                float oldDistance = Vector2.Distance(oldTouch1.position, oldTouch2.position);
                float newDistance = Vector2.Distance(newTouch1.position, newTouch2.position);

                //两个距离之差，为正表示放大手势， 为负表示缩小手势 
                float offset = newDistance - oldDistance;

                // Spreading the fingers gives a positive offset, and Zoom receives its negation
                // times 0.13. For example, distances of 200 then 210 pixels call Zoom(-1.3). The
                // baseline then moves to this frame.
                if (offset != 0 && isCanZoom)
                {
                    mapCamera.Zoom(-offset * ZOOM_SPEED);
                }
                oldTouch1 = newTouch1;
                oldTouch2 = newTouch2;
            }
        }

        private void TouchClick(Touch touch)
        {
            Ray ray = mapCamera.cam.ScreenPointToRay(touch.position);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                Vector3 localPos = WorldSpaceToMapSpace(hit.point);
                if (onClick != null)
                {
                    onClick(localPos);
                }
            }
        }
    }
}
