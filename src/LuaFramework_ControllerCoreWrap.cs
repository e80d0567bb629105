/*
 * Lets Lua scripts drive a ControllerCore: Register binds four instance methods plus tostring, and
 * each binding checks the self object and arguments on the Lua stack, calls the matching
 * ControllerCore method, and pushes any result back. Exceptions in any binding are handed to ToLua
 * instead of escaping into native Lua code.
 */
using LuaInterface;
using LuaFramework;
using System;

public class LuaFramework_ControllerCoreWrap
{
    public LuaFramework_ControllerCoreWrap()
    {
    }

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(ControllerCore), typeof(System.Object), (string) null);
        L.RegFunction("Dispose", new LuaCSFunction(LuaFramework_ControllerCoreWrap.Dispose));
        L.RegFunction("GetController", new LuaCSFunction(LuaFramework_ControllerCoreWrap.GetController));
        L.RegFunction("RemoveController", new LuaCSFunction(LuaFramework_ControllerCoreWrap.RemoveController));
        L.RegFunction("ExecuteCommand", new LuaCSFunction(LuaFramework_ControllerCoreWrap.ExecuteCommand));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Dispose(System.IntPtr L)
    {
        try
        {
            // Exactly one argument is expected, the ControllerCore itself, so a call like
            // core:Dispose() passes and any extra argument raises an error.
            ToLua.CheckArgsCount(L, 1);
            ControllerCore controllerCore = (ControllerCore) ToLua.CheckObject<ControllerCore>(L, 1);
            controllerCore.Dispose();
            // Zero results, so Lua receives nothing.
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }

    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetController(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ControllerCore controllerCore = (ControllerCore) ToLua.CheckObject<ControllerCore>(L, 1);
            System.String iString = ToLua.CheckString(L, 2);
            ControllerBase obj = controllerCore.GetController(iString);
            // The cast picks the Push overload for Unity objects, so ControllerBase has to derive
            // from UnityEngine.Object.
            ToLua.Push(L, (UnityEngine.Object) obj);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }

    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int RemoveController(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            ControllerCore controllerCore = (ControllerCore) ToLua.CheckObject<ControllerCore>(L, 1);
            System.String cString = ToLua.CheckString(L, 2);
            controllerCore.RemoveController(cString);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }

    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int ExecuteCommand(System.IntPtr L)
    {
        try
        {
            // The total argument count is read first because ExecuteCommand takes a variable
            // number of trailing arguments.
            int count = LuaDLL.lua_gettop(L);
            ControllerCore controllerCore = (ControllerCore) ToLua.CheckObject<ControllerCore>(L, 1);
            System.String name = ToLua.CheckString(L, 2);
            // luaL_checknumber yields a double, and the cast truncates it toward zero, so 2.7
            // becomes 2.
            System.Int32 mType = (System.Int32) LuaDLL.luaL_checknumber(L, 3);
            // Everything after the first three slots becomes args: for core:ExecuteCommand("x", 2,
            // a, b) the count is 5, so 5 - 3 = 2 values are read starting at index 4.
            System.Object[] args = ToLua.ToParamsObject(L, 4, count - 3);
            System.Object obj = controllerCore.ExecuteCommand(name, mType, args);
            // The command's result is pushed as a general object, whatever its runtime type.
            ToLua.Push(L, obj);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }

    }
}
