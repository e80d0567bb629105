/*
 * Exposes the CSharpSingle<Localization> singleton to Lua as a class named
 * CSharpSingle_LuaFramework_Localization, with a tostring metamethod and an Instance property
 * whose getter pushes the current singleton onto the Lua stack.
 */
using LuaInterface;
using LuaFramework;
using System;

public class LuaFramework_CSharpSingle_LuaFramework_LocalizationWrap
{
    public LuaFramework_CSharpSingle_LuaFramework_LocalizationWrap()
    {
    }

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(CSharpSingle<Localization>), typeof(System.Object),
                     "CSharpSingle_LuaFramework_Localization");
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // No setter is registered, so Lua scripts can read Instance but have no assignment handler
        // for it.
        L.RegVar("Instance", new LuaCSFunction(LuaFramework_CSharpSingle_LuaFramework_LocalizationWrap.get_Instance),
                 (LuaCSFunction) null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_Instance(System.IntPtr L)
    {
        try
        {
            ToLua.PushObject(L, CSharpSingle<Localization>.Instance);
            // Returning 1 tells Lua that one value was pushed.
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }

    }
}
