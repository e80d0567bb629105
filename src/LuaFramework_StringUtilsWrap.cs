/*
 * Exposes the static string helpers of LuaFramework.StringUtils to Lua as a library named
 * StringUtils. Register must run against a LuaState first: it opens the static library, binds each
 * Lua name to one of the wrapper functions below, and closes the library. Each wrapper follows the
 * same path. It checks the exact argument count, reads and converts the arguments from the Lua
 * stack, calls the matching StringUtils method, pushes the result and returns how many values it
 * pushed. Any C# exception thrown along the way becomes a Lua error instead of escaping into
 * native code.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
public class LuaFramework_StringUtilsWrap
{
    public LuaFramework_StringUtilsWrap()
    {
    }

    
    /// <summary>
    /// Binds each Lua-visible name to a wrapper; the string and the wrapper are separate, so
    /// changing the string changes what Lua scripts must call. BeginStaticLibs and EndStaticLibs
    /// bracket all the RegFunction calls.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginStaticLibs("StringUtils");
        L.RegFunction("IntToTimeStr", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.IntToTimeStr));
        L.RegFunction("IntToStr", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.IntToStr));
        L.RegFunction("IsEmail", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.IsEmail));
        L.RegFunction("IsNumAndEnCh", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.IsNumAndEnCh));
        L.RegFunction("IsNumAndEnChAndChineseCh", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.IsNumAndEnChAndChineseCh));
        L.RegFunction("Base64StringToString", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.Base64StringToString));
        L.RegFunction("StringToBase64String", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.StringToBase64String));
        L.RegFunction("GetListStringBySplitString", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.GetListStringBySplitString));
        L.RegFunction("GetListIntBySplitString", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.GetListIntBySplitString));
        L.RegFunction("TransNumberToChinese", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.TransNumberToChinese));
        L.RegFunction("GetLength", new LuaInterface.LuaCSFunction(LuaFramework_StringUtilsWrap.GetLength));
        L.EndStaticLibs();
    }

    /// <summary>
    /// Each wrapper carries this attribute so native Lua code can call back into it under
    /// ahead-of-time builds. The int it returns is the number of values left on the Lua stack as
    /// results, as the Lua C function contract requires.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IntToTimeStr(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // Lua numbers are doubles, and the cast truncates toward zero, so 90.7 reaches
            // StringUtils.IntToTimeStr as 90.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
            var ret = LuaFramework.StringUtils.IntToTimeStr(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            // Converts the C# exception into a Lua error raised on this state, so the Lua caller
            // sees the failure as an ordinary script error.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IntToStr(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
            var ret = LuaFramework.StringUtils.IntToStr(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsEmail(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string arg0 = ToLua.CheckString(L, 1);
            bool ret = LuaFramework.StringUtils.IsEmail(arg0);
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsNumAndEnCh(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string arg0 = ToLua.CheckString(L, 1);
            bool ret = LuaFramework.StringUtils.IsNumAndEnCh(arg0);
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int IsNumAndEnChAndChineseCh(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string arg0 = ToLua.CheckString(L, 1);
            bool ret = LuaFramework.StringUtils.IsNumAndEnChAndChineseCh(arg0);
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Base64StringToString(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string arg0 = ToLua.CheckString(L, 1);
            var ret = LuaFramework.StringUtils.Base64StringToString(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int StringToBase64String(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string arg0 = ToLua.CheckString(L, 1);
            var ret = LuaFramework.StringUtils.StringToBase64String(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetListStringBySplitString(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string arg0 = ToLua.CheckString(L, 1);
            // The separator arrives as a number, not as a one-character string. Lua must pass a
            // character code, for example string.byte(',') which is 44, and the cast turns 44 into
            // ','. Passing the string ',' itself fails luaL_checknumber because it is not numeric.
            char arg1 = (char)LuaDLL.luaL_checknumber(L, 2);
            List<string> ret = LuaFramework.StringUtils.GetListStringBySplitString(arg0, arg1);
            // The List<string> is pushed through ToLua.PushSealed as a C# object, not copied into
            // a Lua table.
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetListIntBySplitString(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string arg0 = ToLua.CheckString(L, 1);
            // The separator follows the same character-code convention as
            // GetListStringBySplitString; only the element type of the returned list differs.
            char arg1 = (char)LuaDLL.luaL_checknumber(L, 2);
            List<int> ret = LuaFramework.StringUtils.GetListIntBySplitString(arg0, arg1);
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int TransNumberToChinese(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // The number is truncated to int before the call, so passing 12.9 converts 12.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
            var ret = LuaFramework.StringUtils.TransNumberToChinese(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetLength(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string arg0 = ToLua.CheckString(L, 1);
            // The count comes from StringUtils.GetLength, not from Lua's # operator, and is pushed
            // as a Lua integer.
            int ret = LuaFramework.StringUtils.GetLength(arg0);
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
