/*
 * Exposes AniTwoPointParabola to Lua through the tolua binding layer. Register declares the class
 * with AniBase as its base and maps a static factory, Pause, Unpause, equality, string conversion
 * and seven fields onto the private callbacks below. Each callback reads its arguments from the
 * Lua stack at fixed indices, calls into the C# object, pushes any result and returns how many
 * values it pushed. A field read reaches a get_ callback with the object at index 1, and a write
 * reaches a set_ callback with the new value at index 2. Exceptions are turned into Lua errors
 * rather than left to escape into native code.
 */
using System;
using LuaFramework;
using LuaInterface;
using UnityEngine;

public class LuaFramework_AniTwoPointParabolaWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket every registration below, so an entry placed after
		// EndClass would not belong to this class.
		L.BeginClass(typeof(AniTwoPointParabola), typeof(AniBase));
		L.RegFunction("SetAni_TwoPointParabola", SetAni_TwoPointParabola);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Unpause", Unpause);
		// Lua's == between two wrapped objects routes here, so the comparison follows Unity's
		// Object equality instead of raw reference identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each name becomes a Lua field whose reads call the first callback and whose writes call
		// the second.
		L.RegVar("aniComplete", get_aniComplete, set_aniComplete);
		L.RegVar("ptTarget", get_ptTarget, set_ptTarget);
		L.RegVar("ptStart", get_ptStart, set_ptStart);
		L.RegVar("angleStart", get_angleStart, set_angleStart);
		L.RegVar("speedX", get_speedX, set_speedX);
		L.RegVar("IsRotate", get_IsRotate, set_IsRotate);
		L.RegVar("offsetTime", get_offsetTime, set_offsetTime);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the native Lua runtime call this static method on ahead-of-time compiled
	/// platforms, which is why every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAni_TwoPointParabola(IntPtr L)
	{
		try
		{
			// Exactly six arguments are required, so a call with five or seven raises a Lua error
			// before any object is created.
			ToLua.CheckArgsCount(L, 6);
			GameObject gameObject = (GameObject)ToLua.CheckObject(L, 1, typeof(GameObject));
			Vector3 ptStart = ToLua.ToVector3(L, 2);
			Vector3 ptTarget = ToLua.ToVector3(L, 3);
			// Lua numbers arrive as doubles and are narrowed to float, and a non-number at index
			// 4, 5 or 6 raises an error. The sixth value is passed on as a float, not as a bool.
			float angleStart = (float)LuaDLL.luaL_checknumber(L, 4);
			float speedX = (float)LuaDLL.luaL_checknumber(L, 5);
			float unscaledTimeFlag = (float)LuaDLL.luaL_checknumber(L, 6);
			AniTwoPointParabola o = AniTwoPointParabola.SetAni_TwoPointParabola(gameObject, ptStart, ptTarget, angleStart, speedX, unscaledTimeFlag);
			// Pushing the returned component gives Lua a handle for Pause, Unpause and field
			// access, and returning 1 tells Lua that one result is on the stack.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Any exception, including a failed argument check, becomes a Lua error here instead
			// of unwinding across the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<T> rejects a first argument that is not an AniTwoPointParabola, so the
			// call fails before Pause is reached.
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)ToLua.CheckObject<AniTwoPointParabola>(L, 1);
			aniTwoPointParabola.Pause();
			// Nothing is pushed, so the Lua caller gets no return value.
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
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)ToLua.CheckObject<AniTwoPointParabola>(L, 1);
			aniTwoPointParabola.Unpause();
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
			// ToObject does no type check, so a non-Unity argument makes the cast throw and ends
			// in the catch. Unity's == treats a destroyed object as equal to null.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
	private static int get_aniComplete(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass it on. The message names the field
		// for the case where the receiver is nil.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			// The stored callback itself is pushed, so Lua reads back whatever set_aniComplete
			// last assigned.
			Delegates.Notifier aniComplete = aniTwoPointParabola.aniComplete;
			ToLua.Push(L, aniComplete);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index aniComplete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ptTarget(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			// Vector3 is a value type, so Lua gets the coordinates as they are now. Editing them
			// in Lua changes nothing here until the vector is written back through set_ptTarget.
			Vector3 ptTarget = aniTwoPointParabola.ptTarget;
			ToLua.Push(L, ptTarget);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ptTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ptStart(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			Vector3 ptStart = aniTwoPointParabola.ptStart;
			ToLua.Push(L, ptStart);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ptStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_angleStart(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			float angleStart = aniTwoPointParabola.angleStart;
			// A float widens to a Lua number without loss, so no rounding happens on the way out.
			LuaDLL.lua_pushnumber(L, angleStart);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index angleStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_speedX(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			float speedX = aniTwoPointParabola.speedX;
			LuaDLL.lua_pushnumber(L, speedX);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsRotate(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			bool isRotate = aniTwoPointParabola.IsRotate;
			LuaDLL.lua_pushboolean(L, isRotate);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsRotate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_offsetTime(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			float offsetTime = aniTwoPointParabola.offsetTime;
			LuaDLL.lua_pushnumber(L, offsetTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index offsetTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_aniComplete(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			// CheckDelegate turns the Lua value at index 2 into a Delegates.Notifier, and a value
			// it cannot convert raises an error before the field is touched. The assignment
			// replaces any earlier callback rather than adding to it.
			Delegates.Notifier aniComplete = (Delegates.Notifier)ToLua.CheckDelegate<Delegates.Notifier>(L, 2);
			aniTwoPointParabola.aniComplete = aniComplete;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index aniComplete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ptTarget(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			// A Lua assignment such as obj.ptTarget = v arrives with the object at index 1 and v
			// at index 2. All three components are replaced together.
			Vector3 ptTarget = ToLua.ToVector3(L, 2);
			aniTwoPointParabola.ptTarget = ptTarget;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ptTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ptStart(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			Vector3 ptStart = ToLua.ToVector3(L, 2);
			aniTwoPointParabola.ptStart = ptStart;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ptStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_angleStart(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			// Narrowing to float rounds the value, so an assigned 0.1 is stored as the nearest
			// float and may read back through get_angleStart as a slightly different number.
			float angleStart = (float)LuaDLL.luaL_checknumber(L, 2);
			aniTwoPointParabola.angleStart = angleStart;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index angleStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_speedX(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			float speedX = (float)LuaDLL.luaL_checknumber(L, 2);
			aniTwoPointParabola.speedX = speedX;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsRotate(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			bool isRotate = LuaDLL.luaL_checkboolean(L, 2);
			aniTwoPointParabola.IsRotate = isRotate;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsRotate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_offsetTime(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AniTwoPointParabola aniTwoPointParabola = (AniTwoPointParabola)obj;
			// A non-number at index 2 raises an error before the assignment, so offsetTime keeps
			// its previous value.
			float offsetTime = (float)LuaDLL.luaL_checknumber(L, 2);
			aniTwoPointParabola.offsetTime = offsetTime;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index offsetTime on a nil value");
		}
	}
}
