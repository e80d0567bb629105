/*
 * Exposes LuaInterface.LuaConstructor to Lua with Call, Destroy and __tostring. Call hands the
 * whole Lua stack to the object's own Call and returns whatever result count it reports. Destroy
 * takes the object as its only argument, releases it first through obj.Destroy and then through
 * ToLua.Destroy, and returns no values to Lua.
 */
using System;
using LuaInterface;

public class LuaInterface_LuaConstructorWrap
{
    static LuaCSFunction Call_s;
    static LuaCSFunction Destroy_s;
    static LuaCSFunction ToString_s;

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.LuaConstructor), typeof(System.Object), null);
        L.RegFunction("Call", Call);
        L.RegFunction("Destroy", Destroy);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Call(IntPtr L)
    {
        try
        {
            LuaInterface.LuaConstructor obj = (LuaInterface.LuaConstructor)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaConstructor));
            // The count returned here goes straight back to Lua, so the constructor object decides
            // how many values it pushed.
            return obj.Call(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaInterface.LuaConstructor obj = (LuaInterface.LuaConstructor)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaConstructor));
            obj.Destroy();
            ToLua.Destroy(L);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
