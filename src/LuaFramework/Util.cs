using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    public static class Util
    {
        /// <summary>
        /// The package shipped with the program; a plain folder path, which WWW reads too.
        /// </summary>
        public static string streamingAssetsPath
        {
            get { return Application.streamingAssetsPath; }
        }

        /// <summary>
        /// Where downloaded and extracted files are kept; Localization adds the language folder.
        /// </summary>
        public static string persistentDataPath
        {
            get { return Application.persistentDataPath; }
        }

        /// <summary>
        /// Calls table[func](args) and returns its results; a table without that function is left
        /// alone (null), as the optional callbacks of a Lua behaviour need.
        /// </summary>
        public static object[] CallTableMethod(LuaTable table, string func, params object[] args)
        {
            LuaFunction luaFunc = table.GetLuaFunction(func);
            if (luaFunc == null)
            {
                return null;
            }
            object[] results = luaFunc.Call(args);
            luaFunc.Dispose();
            return results;
        }
    }
}
