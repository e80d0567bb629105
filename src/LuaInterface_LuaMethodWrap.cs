/*
 * Exposes LuaInterface.LuaMethod to Lua with Destroy, Call and __tostring. Call checks that
 * argument 1 is a LuaMethod, hands the whole stack to the object's own Call and returns the result
 * count it reports. Destroy requires the object as the only argument and releases it in two steps,
 * first obj.Destroy and then ToLua.Destroy. It returns nothing to Lua, and any exception goes to
 * LuaDLL.toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaInterface_LuaMethodWrap
{
    static LuaCSFunction Destroy_s;
    static LuaCSFunction Call_s;
    static LuaCSFunction ToString_s;

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.LuaMethod), typeof(System.Object), null);
        L.RegFunction("Destroy", Destroy);
        L.RegFunction("Call", Call);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaInterface.LuaMethod obj = (LuaInterface.LuaMethod)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaMethod));
            obj.Destroy();
            ToLua.Destroy(L);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Call(IntPtr L)
    {
        try
        {
            LuaInterface.LuaMethod obj = (LuaInterface.LuaMethod)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaMethod));
            return obj.Call(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
