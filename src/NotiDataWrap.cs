/*
 * Binds NotiData's evName and evParam to Lua as read-only fields, with no methods besides
 * __tostring. Each accessor reads self with ToObject and reports a nil self with an index message.
 * evName is pushed as a Lua string. evParam goes through ToLua.Push, which chooses the Lua form
 * from the value's runtime type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lets Lua read the NotiData that ThreadManager hands an event's callback: the event's name and
/// its result.
/// </summary>
public class NotiDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NotiData), typeof(System.Object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("evName", new LuaCSFunction(get_evName), null);
		L.RegVar("evParam", new LuaCSFunction(get_evParam), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_evName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			NotiData obj = (NotiData)o;
			string ret = obj.evName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index evName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_evParam(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			NotiData obj = (NotiData)o;
			object ret = obj.evParam;
			// evParam is declared as object, so this general Push overload handles it.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index evParam on a nil value");
		}
	}
}
