/*
 * Exposes AniTwoPointStraightOutRorate to Lua using the same tolua pattern as the parabola
 * binding. Register maps a static factory, Pause, Unpause, equality, string conversion and the
 * start, end and speed fields onto private callbacks. Each callback reads its arguments at fixed
 * Lua stack indices, calls the C# object, pushes any result and returns the number of values
 * pushed. Exceptions are turned into Lua errors.
 */
using System;
using LuaFramework;
using LuaInterface;
using UnityEngine;

public class LuaFramework_AniTwoPointStraightOutRorateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AniTwoPointStraightOutRorate), typeof(AniBase));
		L.RegFunction("SetAni_TwoPointStraightOutRorate", SetAni_TwoPointStraightOutRorate);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Unpause", Unpause);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("start", get_start, set_start);
		// "end" is a Lua keyword, so Lua code must reach this field with bracket syntax such as
		// obj["end"], because obj.end does not parse.
		L.RegVar("end", get_end, set_end);
		L.RegVar("speed", get_speed, set_speed);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAni_TwoPointStraightOutRorate(IntPtr L)
	{
		try
		{
			// Four arguments are required: a GameObject, two points and a speed. A first argument
			// that is not a GameObject is rejected.
			ToLua.CheckArgsCount(L, 4);
			GameObject gameObject = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			Vector3 start = ToLua.ToVector3(L, 2);
			Vector3 end = ToLua.ToVector3(L, 3);
			// The speed arrives as a Lua double and is narrowed to float, and a non-number raises
			// an error before the factory runs.
			float speed = (float)LuaDLL.luaL_checknumber(L, 4);
			AniTwoPointStraightOutRorate o = AniTwoPointStraightOutRorate.SetAni_TwoPointStraightOutRorate(gameObject, start, end, speed);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<T> rejects a receiver of any other type, so the call fails before Pause
			// is reached.
			AniTwoPointStraightOutRorate aniTwoPointStraightOutRorate = (AniTwoPointStraightOutRorate)ToLua.CheckObject<AniTwoPointStraightOutRorate>(L, 1);
			aniTwoPointStraightOutRorate.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Unpause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AniTwoPointStraightOutRorate aniTwoPointStraightOutRorate = (AniTwoPointStraightOutRorate)ToLua.CheckObject<AniTwoPointStraightOutRorate>(L, 1);
			aniTwoPointStraightOutRorate.Unpause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The receivers are compared as UnityEngine.Object, so a destroyed object compares
			// equal to null.
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_start(IntPtr L)
	{
		// obj sits outside the try so the catch can report a nil receiver with the field named in
		// the message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointStraightOutRorate aniTwoPointStraightOutRorate = (AniTwoPointStraightOutRorate)obj;
			Vector3 start = aniTwoPointStraightOutRorate.start;
			ToLua.Push(L, start);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index start on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_end(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointStraightOutRorate aniTwoPointStraightOutRorate = (AniTwoPointStraightOutRorate)obj;
			// The pushed Vector3 is a copy of the coordinates, so changing it in Lua leaves the
			// stored end point unchanged until set_end runs.
			Vector3 end = aniTwoPointStraightOutRorate.end;
			ToLua.Push(L, end);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index end on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_speed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointStraightOutRorate aniTwoPointStraightOutRorate = (AniTwoPointStraightOutRorate)obj;
			float speed = aniTwoPointStraightOutRorate.speed;
			LuaDLL.lua_pushnumber(L, speed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_start(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointStraightOutRorate aniTwoPointStraightOutRorate = (AniTwoPointStraightOutRorate)obj;
			// The vector at index 2 replaces all three components of start at once.
			Vector3 start = ToLua.ToVector3(L, 2);
			aniTwoPointStraightOutRorate.start = start;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index start on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_end(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointStraightOutRorate aniTwoPointStraightOutRorate = (AniTwoPointStraightOutRorate)obj;
			Vector3 end = ToLua.ToVector3(L, 2);
			aniTwoPointStraightOutRorate.end = end;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index end on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_speed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointStraightOutRorate aniTwoPointStraightOutRorate = (AniTwoPointStraightOutRorate)obj;
			// A non-number at index 2 raises an error before the assignment, so the stored speed
			// stays unchanged.
			float speed = (float)LuaDLL.luaL_checknumber(L, 2);
			aniTwoPointStraightOutRorate.speed = speed;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speed on a nil value");
		}
	}
}
