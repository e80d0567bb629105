/*
 * Publishes the TableView.SelectionMode enum to Lua as the read-only constants Disable, Single and
 * Multi, plus an IntToEnum converter. It also installs this file's Push and CheckType as the
 * generic hooks for this enum, so other wrappers can push and check SelectionMode values.
 */
using System;
using LuaInterface;
public class LuaFramework_TableView_SelectionModeWrap
{
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginEnum(typeof(LuaFramework.TableView.SelectionMode));
        L.RegVar("Disable", new LuaInterface.LuaCSFunction(get_Disable), null);
        L.RegVar("Single", new LuaInterface.LuaCSFunction(get_Single), null);
        L.RegVar("Multi", new LuaInterface.LuaCSFunction(get_Multi), null);
        L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(LuaFramework_TableView_SelectionModeWrap.IntToEnum));
        L.EndEnum();
        // Register must run before other wrappers push or check this enum through these generic
        // hooks.
        LuaInterface.TypeTraits<LuaFramework.TableView.SelectionMode>.Check = CheckType;
        LuaInterface.StackTraits<LuaFramework.TableView.SelectionMode>.Push = Push;
    }
    static void Push(IntPtr L, LuaFramework.TableView.SelectionMode arg)
    {
        ToLua.Push(L, arg);
    }

    static bool CheckType(IntPtr L, int pos)
    {
        return TypeChecker.CheckEnumType(typeof(LuaFramework.TableView.SelectionMode), L, pos);
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Disable(System.IntPtr L)
    {
        ToLua.Push(L, LuaFramework.TableView.SelectionMode.Disable);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Single(System.IntPtr L)
    {
        ToLua.Push(L, LuaFramework.TableView.SelectionMode.Single);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_Multi(System.IntPtr L)
    {
        ToLua.Push(L, LuaFramework.TableView.SelectionMode.Multi);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IntToEnum(System.IntPtr L)
    {
        // lua_tonumber does not raise on bad input, so a non-number gives 0. The cast to the enum
        // accepts any integer, including one with no named member, such as 7.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        LuaFramework.TableView.SelectionMode o = (LuaFramework.TableView.SelectionMode)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
