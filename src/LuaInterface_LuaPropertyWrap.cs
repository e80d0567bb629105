/*
 * Exposes LuaInterface.LuaProperty to Lua with Get, Set and __tostring, in the same shape as the
 * field wrapper. Argument 1 must be a LuaProperty, and the rest of the stack is read by the
 * property's own Get or Set, whose return value is the number of results pushed for Lua.
 * Exceptions are converted through LuaDLL.toluaL_exception so none leave the native callback.
 */
using System;
using LuaInterface;

public class LuaInterface_LuaPropertyWrap
{
    static LuaCSFunction Get_s;
    static LuaCSFunction Set_s;
    static LuaCSFunction ToString_s;

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.LuaProperty), typeof(System.Object), null);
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
            LuaInterface.LuaProperty obj = (LuaInterface.LuaProperty)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaProperty));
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
            LuaInterface.LuaProperty obj = (LuaInterface.LuaProperty)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaProperty));
            return obj.Set(L);
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
