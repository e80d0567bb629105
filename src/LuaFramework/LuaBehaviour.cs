/*
 * Forwards Unity lifecycle messages to a Lua table, calling methods by name with the table as the
 * first argument so Lua sees it as self. Get reuses the component on a GameObject that is already
 * bound to the same table and otherwise adds a new one. Update is forwarded only when updateEnable
 * was set at creation. OnDestroy calls the Lua OnDestroy, disposes the table and releases the
 * click handlers. AddClick and RemoveClick bind Lua functions to Button clicks, keyed by the
 * button GameObject's name.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine.UI;
using UnityEngine.Events;

namespace LuaFramework
{
    /// <summary>
    /// Lua中的MonoBehaviour
    /// </summary>
    public class LuaBehaviour : MonoBehaviour
    {
        /// <summary>
        /// The Lua object this component drives; null after OnDestroy or ClearLua, which silences
        /// every forwarded call.
        /// </summary>
        private LuaTable luaTable;
        private bool updateEnable;
        private Dictionary<string, LuaFunction> buttons;
        /// <summary>
        /// Holds the exact delegate given to each Button so RemoveClick can pass the same instance
        /// to RemoveListener.
        /// </summary>
        private readonly Dictionary<string, UnityAction> clicks = new Dictionary<string, UnityAction>();

        static LuaBehaviour Add(GameObject go, LuaTable luaTable, bool updateEnable)
        {
            var o = go.AddComponent<LuaBehaviour>();
            o.luaTable = luaTable;
            o.updateEnable = updateEnable;
            // AddComponent on an active object runs Awake and OnEnable before luaTable is
            // assigned, so those calls saw null and did nothing; they are repeated here now that
            // the table is set. On an inactive object Unity runs them later itself.
            if (go.activeInHierarchy)
            {
                o.CallLuaAwake();
                o.CallLuaEnable();
            }
            return o;
        }

        public static LuaBehaviour Get(GameObject go, LuaTable luaTable, bool updateEnable = false)
        {
            LuaBehaviour[] components = go.GetComponents<LuaBehaviour>();
            for (int i = 0; i < components.Length; i++)
            {
                // Matching is by table reference, so each distinct Lua table gets its own
                // component on the same GameObject.
                if (luaTable == components[i].luaTable)
                {
                    return components[i];
                }
            }
            return Add(go, luaTable, updateEnable);
        }

        public static void Remove(GameObject go, LuaTable luaTable)
        {
            LuaBehaviour[] components = go.GetComponents<LuaBehaviour>();
            for (int i = 0; i < components.Length; i++)
            {
                // Destroys every component bound to this table, not just the first; destruction
                // takes effect at end of frame, when OnDestroy notifies Lua.
                if (luaTable == components[i].luaTable)
                {
                    Destroy(components[i]);
                }
            }
        }

        //Awake 派发到Lua
        protected void Awake()
        {
            CallLuaAwake();
        }

        protected void OnEnable()
        {
            CallLuaEnable();
        }

        protected void Start()
        {
            if (luaTable != null)
            {
                Util.CallTableMethod(luaTable, "Start", luaTable);
            }
        }

        protected void Update()
        {
            if (luaTable != null && updateEnable)
            {
                Util.CallTableMethod(luaTable, "Update", luaTable);
            }
        }

        protected void OnDisable()
        {
            if (luaTable != null)
            {
                Util.CallTableMethod(luaTable, "OnDisable", luaTable);
            }
        }

        protected void OnDestroy()
        {
            if (luaTable != null)
            {
                Util.CallTableMethod(luaTable, "OnDestroy", luaTable);
                luaTable.Dispose();
                luaTable = null;
            }
            ClearClick();
        }

        protected void CallLuaAwake()
        {
            if (luaTable != null)
            {
                // Awake alone also passes this component, giving Lua a handle to the C# side.
                Util.CallTableMethod(luaTable, "Awake", luaTable, this);
            }
        }

        protected void CallLuaEnable()
        {
            if (luaTable != null)
            {
                Util.CallTableMethod(luaTable, "OnEnable", luaTable);
            }
        }

        public void ClearLua()
        {
            if (luaTable != null)
            {
                luaTable.Dispose();
                luaTable = null;
            }
        }

        public void AddClick(GameObject go, LuaFunction luafunc)
        {
            if (go == null || luafunc == null)
            {
                return;
            }

            if (buttons == null) buttons = new Dictionary<string, LuaFunction>();
            // Dictionary.Add throws if a button with the same name was already registered, so
            // names must be unique per behaviour.
            buttons.Add(go.name, luafunc);

            clicks[go.name] = delegate ()
                {
                    luafunc.Call<GameObject>(go);
                };
            // Throws if the GameObject has no Button component.
            go.GetComponent<Button>().onClick.AddListener(clicks[go.name]);
        }

        public void RemoveClick(GameObject go)
        {
            if (go == null)
            {
                return;
            }

            if (buttons == null) return;
            LuaFunction luafunc = null;
            if (buttons.TryGetValue(go.name, out luafunc))
            {
                // Lookup is by name, so a different GameObject with the same name removes the
                // listener registered for the first.
                go.GetComponent<Button>().onClick.RemoveListener(clicks[go.name]);
                clicks.Remove(go.name);
                luafunc.Dispose();
                luafunc = null;
                buttons.Remove(go.name);
            }
        }

        /// <summary>
        /// 清除所有监听
        /// </summary>
        public void ClearClick()
        {
            if (buttons == null) return;
            foreach (var de in buttons)
            {
                // Disposes each stored Lua function, then drops the dictionary.
                if (de.Value != null) de.Value.Dispose();
            }
            buttons = null;
        }
    }
}
