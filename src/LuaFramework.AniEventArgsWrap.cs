/*
 * Makes LuaFramework.AniEventArgs, registered under EventArgs, constructible and readable from Lua
 * through ToLua. New builds an instance from an AniEventType followed by any number of extra
 * values. The type and args fields each get a getter and a setter that move values between the Lua
 * stack and the managed object, with the receiver at index 1 and a new value at index 2.
 */
using System;
using LuaInterface;

public class LuaFramework_AniEventArgsWrap
{
	public LuaFramework_AniEventArgsWrap()
	{
	}
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.AniEventArgs), typeof(EventArgs), (string)null);
		L.RegFunction("New", _CreateLuaFramework_AniEventArgs);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("type", get_type, set_type);
		L.RegVar("args", get_args, set_args);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_AniEventArgs(IntPtr L)
	{
		try
		{
			// count is the number of arguments Lua passed; everything after the first one is
			// treated as the variadic args list.
			int count = LuaDLL.lua_gettop(L);
			// This overload matches only when index 1 is an AniEventType and the count - 1 values
			// from index 2 all pass as object. For New(t, 5, "x"), count is 3, so the two values
			// starting at index 2 become an array of length 2.
			if (TypeChecker.CheckTypes<LuaFramework.AniEventType>(L, 1) && TypeChecker.CheckParamsType<object>(L, 2, count - 1))
			{
				LuaFramework.AniEventType arg0 = (LuaFramework.AniEventType)ToLua.ToObject(L, 1);
				object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				LuaFramework.AniEventArgs obj = new LuaFramework.AniEventArgs(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}

			// No other argument shape is accepted, so any mismatch raises this Lua error instead
			// of returning.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.AniEventArgs.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniEventArgs obj = (LuaFramework.AniEventArgs)o;
			LuaFramework.AniEventType ret = obj.type;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_args(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniEventArgs obj = (LuaFramework.AniEventArgs)o;
			object[] ret = obj.args;
			// The whole object[] is pushed as a single Lua value rather than as separate results.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index args on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniEventArgs obj = (LuaFramework.AniEventArgs)o;
			// CheckObject raises unless index 2 holds an AniEventType, so the enum field cannot be
			// set from an unrelated value.
			LuaFramework.AniEventType arg0 = (LuaFramework.AniEventType)ToLua.CheckObject(L, 2, typeof(LuaFramework.AniEventType));
			obj.type = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_args(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniEventArgs obj = (LuaFramework.AniEventArgs)o;
			// CheckObjectArray requires an array at index 2, and the field takes that array in
			// place of the old one.
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			obj.args = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index args on a nil value");
		}
	}
}
