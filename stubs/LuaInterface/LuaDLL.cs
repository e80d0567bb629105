// Stand-in for tolua's runtime: LuaDLL (the C API subset the wraps call), LuaCSFunction and MonoPInvokeCallbackAttribute.
using System;
using System.Reflection;
using Lua = KeraLua.Lua;
using LuaType = KeraLua.LuaType;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    public static class LuaDLL
    {
        // Hands (sentinel, message) back to the calling Lua closure, which raises error(message, 2).
        public static int luaL_throw(IntPtr L, string msg)
        {
            var l = Lua.FromIntPtr(L);
            l.PushLightUserData(LuaState.Sentinel);
            l.PushString(msg ?? "error");
            return 2;
        }

        // msg (the "attempt to index X on a nil value" form) is used when the object was nil.
        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            bool nil = o == null || o is UnityEngine.Object u && u == null;
            string text = nil && !string.IsNullOrEmpty(msg) ? msg
                : e is LuaException ? e.Message : e.GetType().FullName + ": " + e.Message;
            return luaL_throw(L, text);
        }

        public static double luaL_checknumber(IntPtr L, int n)
        {
            var l = Lua.FromIntPtr(L);
            if (l.Type(n) == LuaType.Number) return l.ToNumber(n);
            double? d = l.ToNumberX(n);
            return d ?? throw new LuaException($"bad argument #{n} (number expected, got {l.TypeName(n)})");
        }

        public static bool luaL_checkboolean(IntPtr L, int n)
        {
            var l = Lua.FromIntPtr(L);
            if (l.Type(n) != LuaType.Boolean) throw new LuaException($"bad argument #{n} (boolean expected, got {l.TypeName(n)})");
            return l.ToBoolean(n);
        }

        public static double lua_tonumber(IntPtr L, int idx) => Lua.FromIntPtr(L).ToNumber(idx);
        public static int lua_gettop(IntPtr L) => Lua.FromIntPtr(L).GetTop();
        public static int lua_isuserdata(IntPtr L, int idx) => Lua.FromIntPtr(L).IsUserData(idx) ? 1 : 0;
        public static void lua_pushvalue(IntPtr L, int idx) => Lua.FromIntPtr(L).PushCopy(idx);
        public static void lua_pushboolean(IntPtr L, bool b) => Lua.FromIntPtr(L).PushBoolean(b);
        public static void lua_pushinteger(IntPtr L, long n) => Lua.FromIntPtr(L).PushInteger(n);
        public static void lua_pushnumber(IntPtr L, double n) => Lua.FromIntPtr(L).PushNumber(n);

        public static void lua_pushstring(IntPtr L, string s)
        {
            var l = Lua.FromIntPtr(L);
            if (s == null) l.PushNil(); else l.PushString(s);
        }

        // Replaces the object on top with a proxy whose [key] reads get(obj, key) and writes set(obj, key, value).
        public static void tolua_bindthis(IntPtr L, LuaCSFunction get, LuaCSFunction set)
        {
            var (s, l) = LuaState.From(L);
            s.PushHelper(l, "bindthis");
            l.Insert(-2);
            s.PushRaw(l, get);
            if (set == null) l.PushNil(); else s.PushRaw(l, set);
            LuaState.CallHelper(l, 3, 1);
        }
    }
}
