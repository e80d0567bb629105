/*
 * Lets Lua create C# arrays of a given length: object, string, int or float. Each function checks
 * for exactly one numeric argument, calls the matching LuaFramework.ArrayUtils factory and pushes
 * the new array as its single result.
 */
using System;

public class LuaFramework_ArrayUtilsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("ArrayUtils");
		L.RegFunction("NewArray", new LuaInterface.LuaCSFunction(LuaFramework_ArrayUtilsWrap.NewArray));
		L.RegFunction("NewArrayString", new LuaInterface.LuaCSFunction(LuaFramework_ArrayUtilsWrap.NewArrayString));
		L.RegFunction("NewArrayInt", new LuaInterface.LuaCSFunction(LuaFramework_ArrayUtilsWrap.NewArrayInt));
		L.RegFunction("NewArrayFloat", new LuaInterface.LuaCSFunction(LuaFramework_ArrayUtilsWrap.NewArrayFloat));
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int NewArray(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The cast truncates toward zero, so a Lua length of 3.9 asks for a 3-element array.
			int arg = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			object[] array = LuaFramework.ArrayUtils.NewArray(arg);
			// Casting to Array selects the ToLua.Push overload for System.Array.
			LuaInterface.ToLua.Push(L, (Array)array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int NewArrayString(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string[] array = LuaFramework.ArrayUtils.NewArrayString(arg);
			LuaInterface.ToLua.Push(L, (Array)array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int NewArrayInt(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int[] array = LuaFramework.ArrayUtils.NewArrayInt(arg);
			LuaInterface.ToLua.Push(L, (Array)array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int NewArrayFloat(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float[] array = LuaFramework.ArrayUtils.NewArrayFloat(arg);
			LuaInterface.ToLua.Push(L, (Array)array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
