/*
 * Exposes LuaInterface.LuaField to Lua with Get, Set and __tostring. Both methods check that
 * argument 1 is a LuaField, then hand the entire Lua stack to the field's own Get or Set. The
 * count that call returns is the number of results Lua receives. Exceptions are passed to
 * LuaDLL.toluaL_exception rather than escaping the native callback.
 */
using System;
using LuaInterface;

public class LuaInterface_LuaFieldWrap
{
    static LuaCSFunction Get_s;
    static LuaCSFunction Set_s;
    static LuaCSFunction ToString_s;

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.LuaField), typeof(System.Object), null);
        L.RegFunction("Get", Get);
        L.RegFunction("Set", Set);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Get(IntPtr L)
    {
        try
        {
            LuaInterface.LuaField obj = (LuaInterface.LuaField)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaField));
            return obj.Get(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Set(IntPtr L)
    {
        try
        {
            LuaInterface.LuaField obj = (LuaInterface.LuaField)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaField));
            return obj.Set(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
