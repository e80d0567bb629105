/*
 * Exposes the CSharpSingle<Rome.Map.MapModel.LandNameList> singleton to Lua as a class named
 * CSharpSingle_Rome_Map_MapModel_LandNameList; Lua code reads its Instance property, and the
 * getter pushes the singleton object onto the Lua stack.
 */
using LuaInterface;
using LuaFramework;
using System;

public class LuaFramework_CSharpSingle_Rome_Map_MapModel_LandNameListWrap
{
    public LuaFramework_CSharpSingle_Rome_Map_MapModel_LandNameListWrap()
    {
    }

    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(CSharpSingle<Rome.Map.MapModel.LandNameList>), typeof(System.Object),
                     "CSharpSingle_Rome_Map_MapModel_LandNameList");
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        // The null setter leaves Instance readable but not assignable from Lua.
        L.RegVar("Instance",
                 new LuaCSFunction(
                     LuaFramework_CSharpSingle_Rome_Map_MapModel_LandNameListWrap.get_Instance), (LuaCSFunction) null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Instance(System.IntPtr L)
    {
        try
        {
            ToLua.PushObject(L, CSharpSingle<Rome.Map.MapModel.LandNameList>.Instance);
            // One return value, the pushed singleton.
            return 1;
        }
        catch (System.Exception e)
        {
            // Any .NET exception from the getter is passed to ToLua to be reported on the Lua
            // side.
            return LuaDLL.toluaL_exception(L, e);
        }

    }
}
