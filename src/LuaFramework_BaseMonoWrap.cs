/*
 * Registers LuaFramework.BaseMono as a Lua class based on UnityEngine.MonoBehaviour, adding
 * equality, string conversion and a readable and writable "destroyed" property. The getter and
 * setter take the instance as argument 1. They pass it to toluaL_exception with a message naming
 * the property, so failures surface as Lua errors.
 */
using System;

public class LuaFramework_BaseMonoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Members registered up to EndClass belong to BaseMono, with MonoBehaviour as its base.
		L.BeginClass(typeof(LuaFramework.BaseMono), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(LuaFramework_BaseMonoWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("destroyed", new LuaInterface.LuaCSFunction(LuaFramework_BaseMonoWrap.get_destroyed), new LuaInterface.LuaCSFunction(LuaFramework_BaseMonoWrap.set_destroyed));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are compared as UnityEngine.Object, so Unity's overloaded == applies,
			// which counts a destroyed object as equal to null.
			UnityEngine.Object a = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object b = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool flag = a == b;
			LuaInterface.LuaDLL.lua_pushboolean(L, flag);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_destroyed(IntPtr L)
	{
		// Declared outside the try so the catch can hand the object, still null if lookup failed,
		// to toluaL_exception.
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.BaseMono baseMono = (LuaFramework.BaseMono)obj;
			bool destroyed = baseMono.destroyed;
			LuaInterface.LuaDLL.lua_pushboolean(L, destroyed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index destroyed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_destroyed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.BaseMono baseMono = (LuaFramework.BaseMono)obj;
			// The new value comes from argument 2, and the setter returns 0 because it pushes
			// nothing.
			bool destroyed = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			baseMono.destroyed = destroyed;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index destroyed on a nil value");
		}
	}
}
