/*
 * Lets Lua use + and - on a LuaInterface.EventObject to record which delegate to add to or remove
 * from an event. Each operator checks that argument 1 is an EventObject, stores the converted
 * second argument in func, marks op as Add or Sub, and pushes the same object back as its single
 * result. Exceptions go to LuaDLL.toluaL_exception and so stay inside the native callback.
 */
using System;
using LuaInterface;

public class LuaInterface_EventObjectWrap
{
    static LuaCSFunction op_Subtraction_s;
    static LuaCSFunction op_Addition_s;
    static LuaCSFunction ToString_s;

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.EventObject), typeof(System.Object), null);
        L.RegFunction("__add", op_Addition);
        L.RegFunction("__sub", op_Subtraction);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Subtraction(IntPtr L)
    {
        try
        {
            EventObject obj = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            // Argument 2 is turned into a delegate of the type held in obj.type. op is set only
            // after this call returns, so a conversion that throws leaves both func and op
            // unchanged.
            obj.func = ToLua.CheckDelegate(obj.type, L, 2);
            obj.op = EventOp.Sub;
            ToLua.Push(L, obj);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Addition(IntPtr L)
    {
        try
        {
            EventObject obj = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            obj.func = ToLua.CheckDelegate(obj.type, L, 2);
            obj.op = EventOp.Add;
            ToLua.Push(L, obj);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
