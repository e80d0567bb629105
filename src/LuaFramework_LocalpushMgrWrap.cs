/*
 * Binds LuaFramework.LocalpushMgr to Lua as a plain C# class with a parameterless New and a static
 * Instance getter. Lua can call instance methods to initialise it, send, cancel by id and clear
 * all. Send has three C# overloads. The wrapper picks one from the stack size and, when there are
 * four slots, from the Lua type in slot 4: a string body, an int delay, or, with five slots, a
 * DateTime plus a repeat flag. Instance is read fresh from the C# static on each access, so Lua
 * always sees its current value.
 */
using System;
using LuaInterface;

public class LuaFramework_LocalpushMgrWrap
{
	public LuaFramework_LocalpushMgrWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LocalpushMgr), typeof(object), null);
		L.RegFunction("InitNotificationMgr", new LuaCSFunction(LuaFramework_LocalpushMgrWrap.InitNotificationMgr));
		L.RegFunction("Send", new LuaCSFunction(LuaFramework_LocalpushMgrWrap.Send));
		L.RegFunction("Cancle", new LuaCSFunction(LuaFramework_LocalpushMgrWrap.Cancle));
		L.RegFunction("ClearAll", new LuaCSFunction(LuaFramework_LocalpushMgrWrap.ClearAll));
		L.RegFunction("New", new LuaCSFunction(LuaFramework_LocalpushMgrWrap._CreateLuaFramework_LocalpushMgr));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("Instance", new LuaCSFunction(LuaFramework_LocalpushMgrWrap.get_Instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_LocalpushMgr(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Rejects arguments, so LocalpushMgr.New() is the only way to construct from Lua.
			if (count == 0)
			{
				LuaFramework.LocalpushMgr obj = new LuaFramework.LocalpushMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.LocalpushMgr.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitNotificationMgr(IntPtr L)
	{
		try
		{
			// Takes only the instance, as in mgr:InitNotificationMgr().
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LocalpushMgr localpushMgr = (LuaFramework.LocalpushMgr)ToLua.CheckObject<LuaFramework.LocalpushMgr>(L, 1);
			localpushMgr.InitNotificationMgr();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Send(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// mgr:Send(1, "t", "b") has a string in slot 4 and selects the body overload.
			if (count == 4 && TypeChecker.CheckTypes<string>(L, 4))
			{
				LuaFramework.LocalpushMgr localpushMgr = (LuaFramework.LocalpushMgr)ToLua.CheckObject<LuaFramework.LocalpushMgr>(L, 1);
				int id = (int)LuaDLL.luaL_checknumber(L, 2);
				string title = ToLua.CheckString(L, 3);
				string body = ToLua.ToString(L, 4);
				localpushMgr.Send(id, title, body);
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes<int>(L, 4))
			{
				LuaFramework.LocalpushMgr localpushMgr2 = (LuaFramework.LocalpushMgr)ToLua.CheckObject<LuaFramework.LocalpushMgr>(L, 1);
				int id2 = (int)LuaDLL.luaL_checknumber(L, 2);
				string title2 = ToLua.CheckString(L, 3);
				// The earlier type test has already confirmed a number, so this read is unchecked.
				int delay = (int)LuaDLL.lua_tonumber(L, 4);
				localpushMgr2.Send(id2, title2, delay);
				return 0;
			}
			else if (count == 5)
			{
				LuaFramework.LocalpushMgr localpushMgr3 = (LuaFramework.LocalpushMgr)ToLua.CheckObject<LuaFramework.LocalpushMgr>(L, 1);
				int id3 = (int)LuaDLL.luaL_checknumber(L, 2);
				string title3 = ToLua.CheckString(L, 3);
				// StackTraits<DateTime>.Check converts slot 4 into a DateTime or raises a Lua
				// error.
				DateTime deliverDate = StackTraits<DateTime>.Check(L, 4);
				// The repeat flag must be a real Lua boolean; luaL_checkboolean raises an error
				// for any other type.
				bool repeat = LuaDLL.luaL_checkboolean(L, 5);
				localpushMgr3.Send(id3, title3, deliverDate, repeat);
				return 0;
			}
			else
			{
				// Any other shape, including four slots with neither a string nor a number in slot
				// 4, raises this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.LocalpushMgr.Send");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Cancle(IntPtr L)
	{
		try
		{
			// Needs exactly the instance and one id; the id is truncated to int like the ids in
			// Send.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LocalpushMgr localpushMgr = (LuaFramework.LocalpushMgr)ToLua.CheckObject<LuaFramework.LocalpushMgr>(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			localpushMgr.Cancle(id);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LocalpushMgr localpushMgr = (LuaFramework.LocalpushMgr)ToLua.CheckObject<LuaFramework.LocalpushMgr>(L, 1);
			localpushMgr.ClearAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		try
		{
			// Reads no stack slots, so LocalpushMgr.Instance works on the class table without an
			// instance.
			ToLua.PushObject(L, LuaFramework.LocalpushMgr.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}
}
