/*
 * Lets Lua code start, stop and reset a LuaFramework.Timer, read its count and completion flag,
 * and get or set its three Notifier callbacks. Register binds each Lua name to one static
 * callback. Each callback finds the Timer in stack slot 1 (the Lua self), uses one member, and
 * returns how many values it pushed. A C# exception is caught and turned into a Lua error by
 * toluaL_exception, so it does not escape through the Lua call. The methods check self's type with
 * CheckObject. The property accessors use ToObject and pass the object and a nil-index message to
 * the error path.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes a Timer borrowed from TimerManager to Lua: playing and stopping it, its count, and the
/// Lua functions it calls back.
/// </summary>
public class LuaFramework_TimerWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour is given as the base so that members not bound here are looked up through
		// the base class's Lua binding.
		L.BeginClass(typeof(LuaFramework.Timer), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Play", new LuaCSFunction(Play));
		L.RegFunction("Stop", new LuaCSFunction(Stop));
		L.RegFunction("Reset", new LuaCSFunction(Reset));
		L.RegFunction("ResetPlay", new LuaCSFunction(ResetPlay));
		L.RegFunction("__tostring", ToLua.op_ToString);
		// No setter is registered, so count and complete are read-only from Lua.
		L.RegVar("count", new LuaCSFunction(get_count), null);
		L.RegVar("complete", new LuaCSFunction(get_complete), null);
		L.RegVar("onTimer", new LuaCSFunction(get_onTimer), new LuaCSFunction(set_onTimer));
		L.RegVar("onTimerReset", new LuaCSFunction(get_onTimerReset), new LuaCSFunction(set_onTimerReset));
		L.RegVar("onTimerComplete", new LuaCSFunction(get_onTimerComplete), new LuaCSFunction(set_onTimerComplete));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			// The count includes self: timer:Play() gives 1 and timer:Play(2.5) gives 2.
			int count = LuaDLL.lua_gettop(L);

			// Without an offset a stopped timer resumes where it stopped; with one it starts that
			// many seconds in.
			if (count == 1)
			{
				LuaFramework.Timer obj = (LuaFramework.Timer)ToLua.CheckObject<LuaFramework.Timer>(L, 1);
				obj.Play();
				return 0;
			}
			else if (count == 2)
			{
				LuaFramework.Timer obj = (LuaFramework.Timer)ToLua.CheckObject<LuaFramework.Timer>(L, 1);
				// luaL_checknumber raises a Lua error if argument 2 is not a number, and the Lua
				// double is narrowed to float here.
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				obj.Play(arg0);
				return 0;
			}
			else
			{
				// Any other argument count reaches this branch, for example timer:Play(1, 2) with
				// a count of 3.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Timer.Play");
			}
		}
		catch(Exception e)
		{
			// Converting the exception here keeps a C# exception from unwinding through the native
			// Lua frame.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			// Exactly one argument is allowed, so timer:Stop(1) is rejected rather than the extra
			// value being ignored.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)ToLua.CheckObject<LuaFramework.Timer>(L, 1);
			obj.Stop();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)ToLua.CheckObject<LuaFramework.Timer>(L, 1);
			obj.Reset();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResetPlay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)ToLua.CheckObject<LuaFramework.Timer>(L, 1);
			obj.ResetPlay();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_count(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read, possibly null, to
		// toluaL_exception along with the nil-index message.
		object o = null;
		try
		{
			// ToObject does no type check. If self is nil, o is null, the cast still succeeds, and
			// reading obj.count throws a NullReferenceException that the catch reports with the
			// nil message. A userdata of another type fails at the cast instead.
			o = ToLua.ToObject(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)o;
			int ret = obj.count;
			// count is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index count on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_complete(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)o;
			bool ret = obj.complete;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index complete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTimer(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)o;
			// The delegate currently stored is pushed as it is, with no wrapping by this callback.
			LuaFramework.Delegates.Notifier ret = obj.onTimer;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTimer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTimerReset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)o;
			LuaFramework.Delegates.Notifier ret = obj.onTimerReset;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTimerReset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTimerComplete(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)o;
			LuaFramework.Delegates.Notifier ret = obj.onTimerComplete;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTimerComplete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTimer(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)o;
			// A Lua function becomes a Notifier; nil clears the callback.
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			// Plain assignment replaces any earlier callback rather than adding to it.
			obj.onTimer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTimer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTimerReset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)o;
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			obj.onTimerReset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTimerReset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTimerComplete(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Timer obj = (LuaFramework.Timer)o;
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			obj.onTimerComplete = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTimerComplete on a nil value");
		}
	}
}
