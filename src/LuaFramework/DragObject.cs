/*
 * Lets a UI element be dragged as a floating copy and reports long presses on it. OnBeginDrag
 * clones this object into a new "icon" container under the frame given to SetParent, and the
 * container then follows the pointer on the Canvas plane. OnEndDrag passes the dragged name and
 * the copy's world position to SetItemSelectCallBack, then destroys the copy. Separately, pointer
 * down starts a timer that Update checks, raising SetStartPressCallBack once the press has lasted
 * longer than interval. Pointer up or exit clears the press.
 */
using UnityEngine;
using static LuaFramework.Delegates;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LuaFramework
{
    public class DragObject : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IBeginDragHandler, IDragHandler, IEndDragHandler {

        public Canvas canv;
        RectTransform dragObjRect;
        GameObject dragObj;
        public NotifierStrVT3 SetItemSelectCallBack;
        public NotifierString SetStartDragCallBack;
        public string gameName;

        RectTransform uiParent;//可以拖拽到游戏中的框体

        // Use this for initialization
        void Start()
        {
            canv = GameObject.Find("Canvas").GetComponent<Canvas>();
            if (canv == null)
                return;
            // The root Canvas rect is the plane that ObjFollowMouse projects screen points onto.
            dragObjRect = canv.transform as RectTransform;
        }

        /// <summary>
        /// Must be called before a drag starts; while uiParent is null, OnBeginDrag creates
        /// nothing, so no copy follows the pointer and no drop is reported.
        /// </summary>
        public void SetParent(GameObject obj)
        {
            uiParent = obj.transform as RectTransform;
        }

        public void OnBeginDrag(PointerEventData eventData)//开始拖拽时，复制一个克隆的图片，用于在屏幕上显示，不会阻碍对被拖拽物体的操作
        {
            if (uiParent == null)
                return;
            dragObj = new GameObject("icon");
            dragObj.transform.SetParent(uiParent.transform, false);
            dragObj.transform.SetAsLastSibling();
            dragObj.AddComponent<RectTransform>();
            // The clone is a full copy of this object, including this component, so it shows the
            // same UI under the new container.
            GameObject go = Instantiate(gameObject);
            go.transform.SetParent(dragObj.transform, false);
            go.transform.localPosition = Vector3.zero;
            go.name = gameObject.name;
            gameName = go.name;
            go.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            // A square sized from screen height, for example 1080 pixels gives 108 by 108.
            dragObj.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.height * 0.1f, Screen.height * 0.1f);
            ObjFollowMouse(eventData);
            if (SetStartDragCallBack != null)
                SetStartDragCallBack(gameName);
        }

        public void OnDrag(PointerEventData eventData)//拖拽时刻调用
        {
            ObjFollowMouse(eventData);
        }

        public void OnEndDrag(PointerEventData eventData)//拖拽结束释放时刻调用
        {
            if (dragObj != null)
            {
                RectTransform obj = dragObj.GetComponent<RectTransform>();
                if (SetItemSelectCallBack != null)
                    SetItemSelectCallBack(gameName, obj.position);
                Destroy(dragObj);
            }
        }

        void ObjFollowMouse(PointerEventData eventData)//克隆出的图片跟随鼠标的位置方法
        {
            if (dragObj != null)
            {
                RectTransform obj = dragObj.GetComponent<RectTransform>();
                Vector3 oo;
                // The position is changed only when the screen point can be projected onto the
                // canvas plane; otherwise the copy keeps its last position.
                if (RectTransformUtility.ScreenPointToWorldPointInRectangle(dragObjRect, eventData.position, eventData.pressEventCamera, out oo))
                {
                    obj.position = oo;
                    obj.rotation = dragObjRect.rotation;
                }
            }

        }

        public bool invokeOnce = true;

        public float interval = 0.1f;

        bool hadInvoke;
        bool isPointerDown;
        float recordTime;

        public NotifierString SetEndPressCallBack;
        public NotifierString SetStartPressCallBack;

        // Update is called once per frame
        void Update()
        {
            // With invokeOnce set, the callback fires once per press; without it, the callback
            // fires every frame after the interval while the pointer stays down.
            if (invokeOnce)
            {
                if (hadInvoke)
                    return;
            }
            if (isPointerDown)
            {
                if (Time.time - recordTime > interval)
                {
                    hadInvoke = true;
                    if (SetStartPressCallBack != null)
                        SetStartPressCallBack(gameObject.name);
                }
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            isPointerDown = true;
            recordTime = Time.time;
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            isPointerDown = false;
            hadInvoke = false;
            if (SetEndPressCallBack != null)
                SetEndPressCallBack(gameObject.name);
        }

        /// <summary>
        /// Leaving the element cancels the press without raising SetEndPressCallBack.
        /// </summary>
        public void OnPointerExit(PointerEventData eventData)
        {
            isPointerDown = false;
            hadInvoke = false;
        }
    }
}
