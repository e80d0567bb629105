/*
 * Publishes a static Lua library named ListUtils with six factory functions. Each one returns the
 * list built by the matching LuaFramework.ListUtils method, holding object, string, int, float,
 * Vector2 or Vector3 elements. None of them takes arguments. The result goes to Lua as a C# List
 * userdata, not as a Lua table, so Lua code works on the same list object that C# sees.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class LuaFramework_ListUtilsWrap
{
	public LuaFramework_ListUtilsWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// A static library is a plain table of functions with no instances, so Lua calls these
		// with a dot, as in ListUtils.NewList(). A colon call would pass an extra argument and
		// fail the count check.
		L.BeginStaticLibs("ListUtils");
		L.RegFunction("NewList", new LuaCSFunction(LuaFramework_ListUtilsWrap.NewList));
		L.RegFunction("NewListString", new LuaCSFunction(LuaFramework_ListUtilsWrap.NewListString));
		L.RegFunction("NewListInt", new LuaCSFunction(LuaFramework_ListUtilsWrap.NewListInt));
		L.RegFunction("NewListFloat", new LuaCSFunction(LuaFramework_ListUtilsWrap.NewListFloat));
		L.RegFunction("NewListV2", new LuaCSFunction(LuaFramework_ListUtilsWrap.NewListV2));
		L.RegFunction("NewListV3", new LuaCSFunction(LuaFramework_ListUtilsWrap.NewListV3));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewList(IntPtr L)
	{
		try
		{
			// Requires an empty stack; any argument at all raises a Lua error before the list is
			// created.
			ToLua.CheckArgsCount(L, 0);
			List<object> o = LuaFramework.ListUtils.NewList();
			// PushSealed tags the userdata with exactly List<object>, so Lua finds that type's
			// registered methods without looking up the runtime type.
			ToLua.PushSealed<List<object>>(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewListString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			List<string> o = LuaFramework.ListUtils.NewListString();
			ToLua.PushSealed<List<string>>(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewListInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			List<int> o = LuaFramework.ListUtils.NewListInt();
			// Elements stay C# ints inside the list; Lua numbers stored through the list's methods
			// are converted when they cross the boundary.
			ToLua.PushSealed<List<int>>(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewListFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			List<float> o = LuaFramework.ListUtils.NewListFloat();
			ToLua.PushSealed<List<float>>(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewListV2(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			List<Vector2> o = LuaFramework.ListUtils.NewListV2();
			// Vector2 is a value type, so each element read back through the list is a copy;
			// changing that copy does not change the stored entry.
			ToLua.PushSealed<List<Vector2>>(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NewListV3(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			List<Vector3> o = LuaFramework.ListUtils.NewListV3();
			// Returns 1, which tells Lua the new list is the single result.
			ToLua.PushSealed<List<Vector3>>(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}
}
