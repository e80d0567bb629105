/*
 * Publishes three static string helpers to Lua as a global EncryptUtils library table. Each
 * callback checks its argument count and string arguments, calls the matching
 * LuaFramework.EncryptUtils method and pushes the single string result back.
 */
using System;
using LuaInterface;

public class LuaFramework_EncryptUtilsWrap
{
	public LuaFramework_EncryptUtilsWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// Static library rather than class: Lua calls these as EncryptUtils.GetMD5(s) with no
		// instance argument.
		L.BeginStaticLibs("EncryptUtils");
		L.RegFunction("GetMD6", GetMD6);
		L.RegFunction("GetMD5", GetMD5);
		L.RegFunction("md5file", md5file);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetMD6(IntPtr L)
	{
		try
		{
			// Both input and key must be present and convertible to strings, otherwise a Lua error
			// is raised.
			ToLua.CheckArgsCount(L, 2);
			string input = ToLua.CheckString(L, 1);
			string key = ToLua.CheckString(L, 2);
			string s = LuaFramework.EncryptUtils.GetMD6(input, key);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetMD5(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string input = ToLua.CheckString(L, 1);
			string s = LuaFramework.EncryptUtils.GetMD5(input);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int md5file(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument is passed on as a path string for the file to read.
			string file = ToLua.CheckString(L, 1);
			string s = LuaFramework.EncryptUtils.md5file(file);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
