/*
 * Forwards Unity EventSystem drag and move events on a GameObject to optional C# delegates and Lua
 * functions. Get attaches the listener once per object, callers then fill the delegate or Lua
 * fields, and each handler calls the C# delegate first and the Lua function second with the object
 * and, for drags, the pointer position. When luaTable is set it is passed as the first Lua
 * argument so the function can act as a method on that table. OnDestroy releases the table and
 * every Lua function reference.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LuaFramework
{
    /// <summary>
    /// 可拖动界面
    /// </summary>
    public class DragEventTriggerListener : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IMoveHandler
    {
        public delegate void VoidDelegate(GameObject go);
        public delegate void Vector2Delegate(GameObject go, Vector2 v2);

        /// <summary>
        /// 开始拖动触发的方法
        /// </summary>
        public Vector2Delegate onBeginDrag;
        /// <summary>
        /// 拖动中触发的方法
        /// </summary>
        public Vector2Delegate onDrag;
        /// <summary>
        /// 结束拖动触发的方法
        /// </summary>
        public Vector2Delegate onEndDrag;
        /// <summary>
        /// Move events carry no position here; only the GameObject is passed on.
        /// </summary>
        public VoidDelegate onMove;

        /// <summary>
        /// Optional self argument for the Lua callbacks; when null they are called without it.
        /// </summary>
        public LuaTable luaTable;
        public LuaFunction onBeginDragLua;
        public LuaFunction onDragLua;
        public LuaFunction onEndDragLua;
        public LuaFunction onMoveLua;

        /// <summary>
        /// Returns the existing listener if one is attached, so repeated calls share one component
        /// and its handlers.
        /// </summary>
        public static DragEventTriggerListener Get(GameObject go)
        {
            DragEventTriggerListener listener = go.GetComponent<DragEventTriggerListener>();
            if(listener == null)
            {
                listener = go.AddComponent<DragEventTriggerListener>();
            }
            return listener;
        }

        /// <summary>
        /// Releases only the table; the Lua functions are released in OnDestroy, which calls this
        /// first.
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
            if (onBeginDragLua != null)
            {
                onBeginDragLua.Dispose();
                onBeginDragLua = null;
            }
            if (onEndDragLua != null)
            {
                onEndDragLua.Dispose();
                onEndDragLua = null;
            }
            if (onDragLua != null)
            {
                onDragLua.Dispose();
                onDragLua = null;
            }
            if (onMoveLua != null)
            {
                onMoveLua.Dispose();
                onMoveLua = null;
            }
            onBeginDragLua = null;
            onEndDragLua = null;
            onMoveLua = null;
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (onBeginDrag != null)
            {
                // eventData.position is the pointer's current screen position, not an offset from
                // where the drag began.
                onBeginDrag(gameObject, eventData.position);
            }

            if (onBeginDragLua != null)
            {
                // With no table the Lua function gets (go, position); with one it gets (table, go,
                // position).
                if (luaTable == null)
                {
                    onBeginDragLua.Call(gameObject,eventData.position);
                }
                else
                {
                    onBeginDragLua.Call(luaTable, gameObject, eventData.position);
                }
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (onDrag != null)
            {
                onDrag(gameObject, eventData.position);
            }

            if (onDragLua != null)
            {
                if (luaTable == null)
                {
                    onDragLua.Call(gameObject,eventData.position);
                }
                else
                {
                    onDragLua.Call(luaTable, gameObject, eventData.position);
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (onEndDrag != null)
            {
                onEndDrag(gameObject, eventData.position);
            }

            if (onEndDragLua != null)
            {
                if (luaTable == null)
                {
                    onEndDragLua.Call(gameObject,eventData.position);
                }
                else
                {
                    onEndDragLua.Call(luaTable, gameObject, eventData.position);
                }
            }
        }

        /// <summary>
        /// IMoveHandler sends this for navigation input such as arrow keys or a gamepad while the
        /// object is selected, not for pointer motion.
        /// </summary>
        public void OnMove(AxisEventData eventData)
        {
            if (onMove != null)
            {
                onMove(gameObject);
            }

            if (onMoveLua != null)
            {
                if (luaTable == null)
                {
                    onMoveLua.Call(gameObject);
                }
                else
                {
                    onMoveLua.Call(luaTable, gameObject);
                }
            }
        }
    }
}
