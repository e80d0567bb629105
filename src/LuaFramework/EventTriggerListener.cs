/*
 * Turns Unity EventSystem pointer and selection events on a GameObject into calls to optional C#
 * delegates and Lua functions, and adds a timed long press on top. Get attaches one listener per
 * object; each handler then calls the C# delegate first and the Lua function second, passing
 * luaTable first when it is set. A press starts a timer only if onLongPress is assigned; Update
 * fires the long press once the hold exceeds needPressTime, OnPointerUp reports its end, and the
 * click that follows is swallowed. OnDestroy releases the table and every Lua function reference.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LuaFramework
{
    //组件的点击事件监听
    public class EventTriggerListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler, IUpdateSelectedHandler,ISelectHandler
    {
        public delegate void VoidDelegate(GameObject go);
        public delegate void BoolDelegate(GameObject go,bool press);

        public VoidDelegate onClick;
        public VoidDelegate onDown;
        public VoidDelegate onEnter;
        public VoidDelegate onExit;
        public VoidDelegate onUp;
        public VoidDelegate onSelect;
        public VoidDelegate onUpdateSelect;
        public BoolDelegate onPress;
        public BoolDelegate onLongPress;
        /// <summary>
        /// Hold time in seconds, compared against Time.time in Update; the default 0.6 means a
        /// press must last over 0.6 s.
        /// </summary>
        public float needPressTime = 0.6f;

        public LuaTable luaTable;
        public LuaFunction onClickLua;
        public LuaFunction onDownLua;
        public LuaFunction onEnterLua;
        public LuaFunction onExitLua;
        public LuaFunction onUpLua;
        public LuaFunction onSelectLua;
        public LuaFunction onUpdateSelectLua;
        public LuaFunction onPressLua;
        public LuaFunction onLongPressLua;

        /// <summary>
        /// isLongPress is set once a hold outlasts needPressTime, and it is cleared by the next
        /// click or press. isAddTime is true while a press is being timed.
        /// </summary>
        private bool isLongPress = false;
        private bool isAddTime = false;
        /// <summary>
        /// Time.time at the last pointer down, the start point for measuring the hold.
        /// </summary>
        private float lastPressTime = 0;

        /// <summary>
        /// Reuses an attached listener, so all callers share one component and its handler fields.
        /// </summary>
        public static EventTriggerListener Get(GameObject go)
        {
            EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
            if (listener == null)
            {
                listener = go.AddComponent<EventTriggerListener>();
            }
            return listener;
        }

        /// <summary>
        /// Releases only the Lua table; the Lua functions are released in OnDestroy, which calls
        /// this first.
        /// </summary>
        internal void Dispose()
        {
            if (luaTable != null)
            {
                luaTable.Dispose();
                luaTable = null;
            }
        }

        private void OnDestroy()
        {
            Dispose();
            if (onClickLua != null)
            {
                onClickLua.Dispose();
                onClickLua = null;
            }
            if (onDownLua != null)
            {
                onDownLua.Dispose();
                onDownLua = null;
            }
            if (onEnterLua != null)
            {
                onEnterLua.Dispose();
                onEnterLua = null;
            }
            if (onExitLua != null)
            {
                onExitLua.Dispose();
                onExitLua = null;
            }
            if (onUpLua != null)
            {
                onUpLua.Dispose();
                onUpLua = null;
            }
            if (onSelectLua != null)
            {
                onSelectLua.Dispose();
                onSelectLua = null;
            }
            if (onUpdateSelectLua != null)
            {
                onUpdateSelectLua.Dispose();
                onUpdateSelectLua = null;
            }
            if (onPressLua != null)
            {
                onPressLua.Dispose();
                onPressLua = null;
            }
            if (onLongPressLua != null)
            {
                onLongPressLua.Dispose();
                onLongPressLua = null;
            }
            onClickLua = null;
            onDownLua = null;
            onEnterLua = null;
            onExitLua = null;
            onUpLua = null;
            onSelectLua = null;
            onUpdateSelectLua = null;
            onPressLua = null;
            onLongPressLua = null;
        }

        /// <summary>
        /// A click that ends a long press is consumed: no handlers run and the flag is cleared, so
        /// the next ordinary click goes through.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (!isLongPress)
            {
                if (onClick != null)
                {
                    onClick(gameObject);
                }

                if (onClickLua != null)
                {
                    if (luaTable == null)
                    {
                        onClickLua.Call(gameObject);
                    }
                    else
                    {
                        onClickLua.Call(luaTable, gameObject);
                    }
                }
            }
            else
            {
                isLongPress = false;
            }

        }

        /// <summary>
        /// Order on press: onDown, then onPress with true, then the long-press timer setup.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (onDown != null)
            {
                onDown(gameObject);
            }

            if (onDownLua != null)
            {
                if (luaTable == null)
                {
                    onDownLua.Call(gameObject);
                }
                else
                {
                    onDownLua.Call(luaTable, gameObject);
                }
            }

            if (onPress != null)
            {
                onPress(gameObject, true);
            }

            // The Lua press handler receives only the object (and table), with no pressed flag, so
            // it cannot tell press from release by its arguments.
            if (onPressLua != null)
            {
                if (luaTable == null)
                {
                    onPressLua.Call(gameObject);
                }
                else
                {
                    onPressLua.Call(luaTable, gameObject);
                }
            }

            // Cleared here as well so a long press whose click never arrived, e.g. when the
            // pointer was released off the object, cannot swallow this press's click.
            isLongPress = false;
            // Timing starts only when a C# long-press delegate exists, so a Lua long-press
            // function alone never fires.
            if (onLongPress != null)
            {
                lastPressTime = Time.time;
                isAddTime = true;
            }

        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (onEnter != null)
            {
                onEnter(gameObject);
            }

            if (onEnterLua != null)
            {
                if (luaTable == null)
                {
                    onEnterLua.Call(gameObject);
                }
                else
                {
                    onEnterLua.Call(luaTable, gameObject);
                }
            }
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (onExit != null)
            {
                onExit(gameObject);
            }

            if (onExitLua != null)
            {
                if (luaTable == null)
                {
                    onExitLua.Call(gameObject);
                }
                else
                {
                    onExitLua.Call(luaTable, gameObject);
                }
            }
        }

        /// <summary>
        /// Release fires onUp, then onPress with false, then the long-press end if one was reached.
        /// </summary>
        public void OnPointerUp(PointerEventData eventData)
        {
            if (onUp != null)
            {
                onUp(gameObject);
            }

            if (onUpLua != null)
            {
                if (luaTable == null)
                {
                    onUpLua.Call(gameObject);
                }
                else
                {
                    onUpLua.Call(luaTable, gameObject);
                }
            }

            if (onPress != null)
            {
                onPress(gameObject, false);
            }

            if (onPressLua != null)
            {
                if (luaTable == null)
                {
                    onPressLua.Call(gameObject);
                }
                else
                {
                    onPressLua.Call(luaTable, gameObject);
                }
            }

            // isLongPress is still true here because the following click, which clears it, comes
            // after pointer up.
            if (isLongPress)
            {
                onLongPress(gameObject, false);
                if (onLongPressLua != null)
                {
                    if (luaTable == null)
                    {
                        onLongPressLua.Call(gameObject);
                    }
                    else
                    {
                        onLongPressLua.Call(luaTable, gameObject);
                    }
                }
            }
            // Stops the timer, so a release before needPressTime has passed never turns into a
            // long press.
            isAddTime = false;
        }

        public void OnSelect(BaseEventData eventData)
        {
            if (onSelect != null)
            {
                onSelect(gameObject);
            }

            if (onSelectLua != null)
            {
                if (luaTable == null)
                {
                    onSelectLua.Call(gameObject);
                }
                else
                {
                    onSelectLua.Call(luaTable, gameObject);
                }
            }
        }

        /// <summary>
        /// The EventSystem sends this every frame while the object is selected, so handlers here
        /// run per frame.
        /// </summary>
        public void OnUpdateSelected(BaseEventData eventData)
        {
            if (onUpdateSelect != null)
            {
                onUpdateSelect(gameObject);
            }

            if (onUpdateSelectLua != null)
            {
                if (luaTable == null)
                {
                    onUpdateSelectLua.Call(gameObject);
                }
                else
                {
                    onUpdateSelectLua.Call(luaTable, gameObject);
                }
            }
        }

        /// <summary>
        /// Polls the press timer each frame: pressed at Time.time 10.0 with needPressTime 0.6, the
        /// first frame after 10.6 fires onLongPress with true, and clearing isAddTime keeps it from
        /// firing again during the same hold.
        /// </summary>
        private void Update()
        {
            if (isAddTime)
            {
                if (Time.time - lastPressTime > needPressTime)
                {
                    isAddTime = false;
                    isLongPress = true;
                    if (onLongPress != null)
                    {
                        onLongPress(gameObject, true);
                        if (onLongPressLua != null)
                        {
                            if (luaTable == null)
                            {
                                onLongPressLua.Call(gameObject);
                            }
                            else
                            {
                                onLongPressLua.Call(luaTable, gameObject);
                            }
                        }
                    }
                }
            }
        }
    }
}
