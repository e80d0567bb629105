using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Lets Lua make a ThreadEvent for ThreadManager.AddEvent: its job's Key and the job's arguments.
/// </summary>
public class ThreadEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ThreadEvent), typeof(System.Object), null);
		L.RegFunction("New", new LuaCSFunction(_CreateThreadEvent));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Key", new LuaCSFunction(get_Key), new LuaCSFunction(set_Key));
		L.RegVar("evParams", new LuaCSFunction(get_evParams), new LuaCSFunction(set_evParams));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateThreadEvent(IntPtr L)
	{
		try
		{
			// The count includes every value passed, nil too, so New(nil) is refused as well.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ThreadEvent obj = new ThreadEvent();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ThreadEvent.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Key(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// An object of another type fails the cast and goes back to Lua as an error; a nil one
			// gives the index message.
			ThreadEvent obj = (ThreadEvent)o;
			string ret = obj.Key;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Key on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_evParams(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ThreadEvent obj = (ThreadEvent)o;
			List<object> ret = obj.evParams;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index evParams on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Key(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ThreadEvent obj = (ThreadEvent)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Key = arg0;
			// A setter pushes nothing, so it returns 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Key on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_evParams(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			ThreadEvent obj = (ThreadEvent)o;
			// A Lua array such as { url, path } becomes the list, in order.
			object[] arg0 = ToLua.CheckObjectArray(L, 2);
			// Each set stores a new list in place of the old one, so a list read earlier from
			// evParams is no longer the event's.
			obj.evParams = new List<object>(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index evParams on a nil value");
		}
	}
}
