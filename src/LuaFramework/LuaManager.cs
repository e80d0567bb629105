using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Lua运行环境: owns the LuaState the game's scripts run in. InitStart binds the wraps and the
    /// delegate factory, puts <baseUrl>/lua on the search path and runs the main script.
    /// </summary>
    public class LuaManager : ManagerBase
    {
        const string MainScript = "Main.lua";
        LuaState lua;

        internal void InitStart(string baseUrl)
        {
            lua = new LuaState();
            LuaBinder.Bind(lua);
            DelegateFactory.Init();
            lua.AddSearchPath(baseUrl + "/lua");
            lua.DoFile(MainScript);
        }

        /// <summary>
        /// Calls a global Lua function and returns its results; null when there is no such function.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args)
        {
            LuaTable globals = lua.GetTable("_G");
            object[] results = Util.CallTableMethod(globals, funcName, args);
            globals.Dispose();
            return results;
        }

        public override void GC()
        {
            base.GC();
            if (lua != null)
            {
                lua.Collect();
            }
        }

        internal override void Dispose()
        {
            base.Dispose();
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
        }
    }
}
