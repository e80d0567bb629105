/*
 * Exposes the static LuaFramework.BadWordUtils methods to Lua as a static library table named
 * "BadWordUtils". Each callback reads its arguments from the Lua stack, forwards them to the C#
 * method, pushes any result and returns how many values it pushed. Where an overload exists, it is
 * chosen by the argument count from lua_gettop, and an omitted boolean becomes true. Exceptions
 * are turned into Lua errors by toluaL_exception. Register must run on a LuaState before Lua code
 * can call these functions.
 */
using System;

public class LuaFramework_BadWordUtilsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Registration is bracketed by BeginStaticLibs and EndStaticLibs, and each RegFunction
		// between them adds one entry to the "BadWordUtils" table.
		L.BeginStaticLibs("BadWordUtils");
		L.RegFunction("Test", new LuaInterface.LuaCSFunction(LuaFramework_BadWordUtilsWrap.Test));
		L.RegFunction("FilterBadWord", new LuaInterface.LuaCSFunction(LuaFramework_BadWordUtilsWrap.FilterBadWord));
		L.RegFunction("ExistBadWord", new LuaInterface.LuaCSFunction(LuaFramework_BadWordUtilsWrap.ExistBadWord));
		L.RegFunction("FindBadWord", new LuaInterface.LuaCSFunction(LuaFramework_BadWordUtilsWrap.FindBadWord));
		L.RegFunction("CreateTree", new LuaInterface.LuaCSFunction(LuaFramework_BadWordUtilsWrap.CreateTree));
		L.EndStaticLibs();
	}

	/// <summary>
	/// Marks the method as a callback that native Lua code calls through the LuaCSFunction
	/// delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Test(IntPtr L)
	{
		try
		{
			// Rejects any call that passes arguments, and returns 0 because nothing is pushed.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LuaFramework.BadWordUtils.Test();
			return 0;
		}
		catch (Exception e)
		{
			// Reports the exception as a Lua error instead of letting it escape into the native
			// Lua call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FilterBadWord(IntPtr L)
	{
		try
		{
			// One argument, as in FilterBadWord("x"), acts like FilterBadWord("x", true), and two
			// arguments pass the boolean through unchanged. Zero, three or more arguments raise a
			// Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				string text = LuaInterface.ToLua.CheckString(L, 1);
				string s = LuaFramework.BadWordUtils.FilterBadWord(text, true);
				LuaInterface.LuaDLL.lua_pushstring(L, s);
				// Returning 1 tells Lua that exactly one value, the resulting string, is on the
				// stack.
				return 1;
			}
			else if (count == 2)
			{
				string text2 = LuaInterface.ToLua.CheckString(L, 1);
				bool bReplace = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				string s2 = LuaFramework.BadWordUtils.FilterBadWord(text2, bReplace);
				LuaInterface.LuaDLL.lua_pushstring(L, s2);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BadWordUtils.FilterBadWord");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ExistBadWord(IntPtr L)
	{
		try
		{
			// Uses the same count-based dispatch as FilterBadWord, but pushes the result as a Lua
			// boolean.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				string strText = LuaInterface.ToLua.CheckString(L, 1);
				bool b = LuaFramework.BadWordUtils.ExistBadWord(strText, true);
				LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			else if (count == 2)
			{
				string strText2 = LuaInterface.ToLua.CheckString(L, 1);
				bool bReplace = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				bool b2 = LuaFramework.BadWordUtils.ExistBadWord(strText2, bReplace);
				LuaInterface.LuaDLL.lua_pushboolean(L, b2);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BadWordUtils.ExistBadWord");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindBadWord(IntPtr L)
	{
		try
		{
			// Uses the same dispatch again, and pushes the returned string.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				string text = LuaInterface.ToLua.CheckString(L, 1);
				string s = LuaFramework.BadWordUtils.FindBadWord(text, true);
				LuaInterface.LuaDLL.lua_pushstring(L, s);
				return 1;
			}
			else if (count == 2)
			{
				string text2 = LuaInterface.ToLua.CheckString(L, 1);
				bool bReplace = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				string s2 = LuaFramework.BadWordUtils.FindBadWord(text2, bReplace);
				LuaInterface.LuaDLL.lua_pushstring(L, s2);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BadWordUtils.FindBadWord");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateTree(IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// With no arguments, null is passed to CreateTree. With one argument, CheckObject
			// requires a UnityEngine.TextAsset.
			if (count == 0)
			{
				LuaFramework.BadWordUtils.CreateTree(null);
				// Nothing is pushed, so the Lua call returns no values.
				return 0;
			}
			else if (count == 1)
			{
				UnityEngine.TextAsset textAsset = (UnityEngine.TextAsset)LuaInterface.ToLua.CheckObject<UnityEngine.TextAsset>(L, 1);
				LuaFramework.BadWordUtils.CreateTree(textAsset);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.BadWordUtils.CreateTree");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
