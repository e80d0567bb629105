using LuaInterface;
using LuaFramework;
using System;

/// <summary>
/// Exposes the shared TimePointUtils component to Lua as a read-only property.
/// </summary>
public class LuaFramework_MonoSingle_LuaFramework_TimePointUtilsWrap
{
    public static void Register(LuaState L)
    {
        // The generic type gets a flat Lua name since its own name is unusable there.
        L.BeginClass(typeof(MonoSingle<TimePointUtils>), typeof(UnityEngine.MonoBehaviour),
                     "MonoSingle_LuaFramework_TimePointUtils");
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("Instance",
                 new LuaCSFunction(
                     LuaFramework_MonoSingle_LuaFramework_TimePointUtilsWrap.get_Instance), (LuaCSFunction) null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Instance(System.IntPtr L)
    {
        try
        {
            // Made on first use, on the shared "MonoSingle" object.
            ToLua.Push(L, MonoSingle<TimePointUtils>.Instance);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }

    }
}
