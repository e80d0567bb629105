/*
 * Triggers a one-time camera zoom on a guide map. After MapCameraInit sets the camera to a start
 * height, a double press or a two-finger pinch that brings the fingers together tweens the camera
 * toward the end height and raises OnZoomEnd. The zoomed flag blocks any further trigger until
 * MapCameraInit is called again. An Image on the same object is required; without it the component
 * disables itself.
 */
using LuaFramework;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Rome.Map.View
{
    public class GuideMapCtrl : MonoBehaviour
    {
        private bool enable;
        private Image mask;
        private Map3DCamera mapCamera;
        private float zoomStart, zoomEnd;
        private bool zoomed;
        private double lastClickTime;

        public Delegates.Notifier OnZoomEnd;

        private float zoomSpeed = 1;
        private Vector2 old1;
        private Vector2 old2;
        private Vector2 new1;
        private Vector2 new2;

        /// <summary>
        /// 挂组件时， 组件的Start不会马上调用
        /// </summary>
        void Start()
        {
            // enabled is the MonoBehaviour flag; when false, Unity skips LateUpdate, so pinch
            // handling stops.
            enabled = true;
            mask = GetComponent<Image>();
            if (mask == null)
            {
                enabled = false;
            }
        }

        public void MapCameraInit(Map3DCamera mm, float start, float end, float speed)
        {
            if (mm == null)
            {
                Debugger.LogError("Map3DCamera 为 null");
                return;
            }
            zoomed = false;
            mapCamera = mm;
            zoomStart = start;
            zoomEnd = end;
            zoomSpeed = speed;
            mapCamera.ZoomTo(start);

            // The press listener is registered only if the component is enabled when this runs.
            if(enabled)
            {
                EventTriggerListener.Get(gameObject).onDown = OnDown;
            }
        }

        void OnDown(GameObject go)
        {
            // Two presses whose timestamps differ by 0.5 or less count as a double press.
            if (DateTimeUtils.DateTimeToUnixTimestamp(DateTime.Now) - lastClickTime <= 0.5)
            {
                CameraZoom();
            }
            lastClickTime = DateTimeUtils.DateTimeToUnixTimestamp(DateTime.Now);
        }

       
        /// <summary>
        /// 因为 Update中的相关调用需要用到 Map3DCamera 的 AfterMove 可能还没有被调用，
        /// 而把Update改为 LateUpdate。（Start 调用是 在 所有的 Script Update () 之后）
        /// </summary>
        void LateUpdate()
        {
            if (!enabled)
            {
                return;
            }
            Touch();
        }

        private void Touch()
        {
            //可以支持两指缩放
            if (Input.touchCount > 1)
            {

                // Reacts only when at least one of the first two touches moved this frame.
                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    new1 = Input.GetTouch(0).position;
                    new2 = Input.GetTouch(1).position;

                    if (IsZoomIn(old1, old2, new1, new2))
                    {
                        CameraZoom();
                    }
                    // Stored for comparison on the next movement frame.
                    old1 = new1;
                    old2 = new2;
                }
            }
        }

        /// <summary>
        /// Returns true when the fingers got closer, e.g. 200 pixels apart before and 150 now.
        /// </summary>
        private bool IsZoomIn(Vector2 op1, Vector2 op2, Vector2 np1, Vector2 np2)
        {
            float d1 = Mathf.Sqrt((op1.x - op2.x) * (op1.x - op2.x) + (op1.y - op2.y) * (op1.y - op2.y));
            float d2 = Mathf.Sqrt((np1.x - np2.x) * (np1.x - np2.x) + (np1.y - np2.y) * (np1.y - np2.y));
            return d1 > d2;
        }

        void CameraZoom()
        {
            if (zoomed)
            {
                return;
            }
            // TweenZoomTo ignores the request while another zoom tween is running.
            mapCamera.TweenZoomTo(zoomEnd, zoomSpeed);
            if (OnZoomEnd != null)
            {
                OnZoomEnd();
            }
            zoomed = true;
        }
    }
}
