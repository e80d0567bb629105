/*
 * Exposes LuaFramework.AniTwoPointStraight to Lua through ToLua. Register declares the class over
 * AniBase and binds a static factory, Pause, Unpause, the equality and tostring metamethods, and
 * four read-write fields. Each callback reads its arguments from the Lua stack, forwards them to
 * the C# object, pushes any result and returns how many values it pushed. Exceptions are caught
 * and handed to toluaL_exception, so a failure surfaces as a Lua error instead of crossing the
 * native boundary.
 */
using System;

public class LuaFramework_AniTwoPointStraightWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming AniBase as the base lets Lua resolve members not registered here through the
		// AniBase bindings; every RegFunction and RegVar call must sit between BeginClass and
		// EndClass.
		L.BeginClass(typeof(LuaFramework.AniTwoPointStraight), typeof(LuaFramework.AniBase));
		L.RegFunction("SetAni_TwoPointStraight", new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.SetAni_TwoPointStraight));
		L.RegFunction("Pause", new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.Pause));
		L.RegFunction("Unpause", new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.Unpause));
		// As the __eq metamethod, this makes Lua's == on two wrapped objects run op_Equality
		// rather than compare userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar here pairs a getter with a setter, so start, end, speed and acc are both
		// readable and assignable from Lua.
		L.RegVar("start", new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.get_start), new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.set_start));
		L.RegVar("end", new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.get_end), new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.set_end));
		L.RegVar("speed", new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.get_speed), new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.set_speed));
		L.RegVar("acc", new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.get_acc), new LuaInterface.LuaCSFunction(LuaFramework_AniTwoPointStraightWrap.set_acc));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds call this static method from native code.
	/// Lua passes a GameObject, two Vector3 values and a number, and gets back the
	/// AniTwoPointStraight that the C# factory returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAni_TwoPointStraight(IntPtr L)
	{
		try
		{
			// A call with any argument count other than four fails here, before any value is read.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			// A non-numeric fourth argument raises a Lua error; the double is narrowed to float,
			// so 2.5 stays exact while 0.1 loses precision.
			float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			LuaFramework.AniTwoPointStraight o = LuaFramework.AniTwoPointStraight.SetAni_TwoPointStraight(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject<T> rejects a first argument that is not an AniTwoPointStraight; Pause
			// pushes nothing, hence return 0.
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)LuaInterface.ToLua.CheckObject<LuaFramework.AniTwoPointStraight>(L, 1);
			aniTwoPointStraight.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Unpause(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)LuaInterface.ToLua.CheckObject<LuaFramework.AniTwoPointStraight>(L, 1);
			aniTwoPointStraight.Unpause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed UnityEngine.Object, so Unity's overloaded == applies, which
			// treats a destroyed object as equal to null.
			bool b = x == y;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_start(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it on; if slot 1 was nil, obj
		// stays null, reading the field throws, and the nil message is reported.
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)obj;
			UnityEngine.Vector3 start = aniTwoPointStraight.start;
			// Vector3 is a struct, so Lua gets a copy; editing that copy in Lua does not change
			// the stored start unless it is assigned back through set_start.
			LuaInterface.ToLua.Push(L, start);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index start on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_end(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)obj;
			UnityEngine.Vector3 value = aniTwoPointStraight.end;
			LuaInterface.ToLua.Push(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index end on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_speed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)obj;
			float speed = aniTwoPointStraight.speed;
			// Widening to double is exact, so a speed of 0.1f reaches Lua as 0.100000001490116
			// rather than 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)speed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_acc(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)obj;
			float acc = aniTwoPointStraight.acc;
			LuaInterface.LuaDLL.lua_pushnumber(L, (double)acc);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index acc on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_start(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)obj;
			// The instance is in slot 1 and the new value in slot 2.
			UnityEngine.Vector3 start = LuaInterface.ToLua.ToVector3(L, 2);
			aniTwoPointStraight.start = start;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index start on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_end(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)obj;
			UnityEngine.Vector3 end = LuaInterface.ToLua.ToVector3(L, 2);
			aniTwoPointStraight.end = end;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index end on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_speed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)obj;
			// A non-number raises a Lua error, and the double is cast to float before it is
			// stored.
			float speed = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			aniTwoPointStraight.speed = speed;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index speed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_acc(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaFramework.AniTwoPointStraight aniTwoPointStraight = (LuaFramework.AniTwoPointStraight)obj;
			float acc = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			aniTwoPointStraight.acc = acc;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index acc on a nil value");
		}
	}
}
