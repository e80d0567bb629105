/*
 * Exposes LuaFramework.NetSocket to Lua through tolua. Register binds each Lua-visible name to a
 * static callback. Each callback reads its arguments from the Lua stack, forwards them to the
 * NetSocket instance and returns how many values it pushed back. The constructor and Connect pick
 * an overload only by argument count. The property accessors read self from slot 1 without a type
 * check and turn any failure into a Lua error. Callbacks are exposed as two separate property
 * sets, Lua functions and C# delegates, so scripts can inspect or replace either kind.
 */
using System;
using LuaInterface;

public class LuaFramework_NetSocketWrap
{
	public static void Register(LuaState L)
	{
		// NetSocket is registered with Net as its base type; the Net wrapper registers Dispose,
		// Send and id for that parent, and NetSocket registers its own Dispose and Send here as
		// well.
		L.BeginClass(typeof(LuaFramework.NetSocket), typeof(LuaFramework.Net));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Connect", Connect);
		L.RegFunction("Close", Close);
		L.RegFunction("Send", Send);
		// New is the constructor name Lua scripts call, e.g. NetSocket.New(...), and it maps to
		// the count-based dispatcher below.
		L.RegFunction("New", _CreateLuaFramework_NetSocket);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter; the Lua and CS pairs keep callbacks stored as
		// LuaFunction objects apart from those stored as C# delegates.
		L.RegVar("onConnectResultLua", get_onConnectResultLua, set_onConnectResultLua);
		L.RegVar("onConnectCloseLua", get_onConnectCloseLua, set_onConnectCloseLua);
		L.RegVar("onConnectResultCS", get_onConnectResultCS, set_onConnectResultCS);
		L.RegVar("onConnectCloseCS", get_onConnectCloseCS, set_onConnectCloseCS);
		L.RegVar("clientSocket", get_clientSocket, set_clientSocket);
		L.RegVar("state", get_state, set_state);
		L.EndClass();
	}

	/// <summary>
	/// Returns 1 after pushing the new object; the overload is chosen solely by how many values are
	/// on the stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_NetSocket(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Four arguments means a number followed by three C# delegates of the NotifierBytes,
			// NotifierBool and Notifier types, in that order.
			if (count == 4)
			{
				// luaL_checknumber yields a double and the cast truncates toward zero, so 7.9
				// becomes 7 and -1.5 becomes -1; a non-number raises an error.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				LuaFramework.Delegates.NotifierBytes arg1 = (LuaFramework.Delegates.NotifierBytes)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierBytes>(L, 2);
				LuaFramework.Delegates.NotifierBool arg2 = (LuaFramework.Delegates.NotifierBool)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierBool>(L, 3);
				LuaFramework.Delegates.Notifier arg3 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 4);
				LuaFramework.NetSocket obj = new LuaFramework.NetSocket(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 5)
			{
				// Five arguments means a number, a Lua table, then three Lua functions, so this
				// overload keeps the callbacks as Lua objects rather than delegates.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 4);
				LuaFunction arg4 = ToLua.CheckLuaFunction(L, 5);
				LuaFramework.NetSocket obj = new LuaFramework.NetSocket(arg0, arg1, arg2, arg3, arg4);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other count, such as 3 or 6 arguments, is rejected here rather than falling
				// back to either constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.NetSocket.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from argument checks or the constructor are turned into a Lua error
			// instead of escaping the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			// Exactly one value, self, is required; obj:Dispose() supplies it through the colon
			// syntax.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)ToLua.CheckObject<LuaFramework.NetSocket>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Connect(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument calls the parameterless Connect. Three arguments pass a host string and
			// a port. Two arguments, e.g. obj:Connect(host) with no port, fall through to the
			// error branch.
			if (count == 1)
			{
				LuaFramework.NetSocket obj = (LuaFramework.NetSocket)ToLua.CheckObject<LuaFramework.NetSocket>(L, 1);
				obj.Connect();
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.NetSocket obj = (LuaFramework.NetSocket)ToLua.CheckObject<LuaFramework.NetSocket>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The port is truncated like the constructor's number, so 8080.0 becomes 8080.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				obj.Connect(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.NetSocket.Connect");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)ToLua.CheckObject<LuaFramework.NetSocket>(L, 1);
			obj.Close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Send(IntPtr L)
	{
		try
		{
			// Two stack values are expected: self and the payload. CheckByteBuffer converts the
			// value at slot 2 into a byte array before Send runs.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)ToLua.CheckObject<LuaFramework.NetSocket>(L, 1);
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.Send(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_onConnectResultLua(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception, together with the nil-index message. That value may be null when self
		// is nil.
		object o = null;

		try
		{
			// ToObject does no type check. A nil self gives null and the member access throws; a
			// value of another type fails the cast. Both cases land in the catch.
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			LuaFunction ret = obj.onConnectResultLua;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onConnectResultLua on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_onConnectCloseLua(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			LuaFunction ret = obj.onConnectCloseLua;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onConnectCloseLua on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_onConnectResultCS(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			LuaFramework.Delegates.NotifierBool ret = obj.onConnectResultCS;
			// Delegate values go through ToLua.Push rather than PushObject, which selects the
			// overload for that delegate type.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onConnectResultCS on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_onConnectCloseCS(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			LuaFramework.Delegates.Notifier ret = obj.onConnectCloseCS;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onConnectCloseCS on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_clientSocket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			System.Net.Sockets.Socket ret = obj.clientSocket;
			// Lua receives a reference to the same Socket instance the NetSocket holds.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clientSocket on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_state(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			LuaFramework.NetSocket.State ret = obj.state;
			// state is an enum nested in NetSocket, pushed through the enum-aware Push overload.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index state on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_onConnectResultLua(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			// The value is checked as a Lua function before the field is touched, so a failed
			// check leaves the old callback in place.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onConnectResultLua = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onConnectResultLua on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_onConnectCloseLua(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.onConnectCloseLua = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onConnectCloseLua on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_onConnectResultCS(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			// A failed delegate check throws before the assignment, so the previous
			// onConnectResultCS stays set.
			LuaFramework.Delegates.NotifierBool arg0 = (LuaFramework.Delegates.NotifierBool)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierBool>(L, 2);
			obj.onConnectResultCS = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onConnectResultCS on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_onConnectCloseCS(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			obj.onConnectCloseCS = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onConnectCloseCS on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_clientSocket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			// Slot 2 must hold a Socket object; otherwise the check throws and clientSocket is
			// left unchanged.
			System.Net.Sockets.Socket arg0 = (System.Net.Sockets.Socket)ToLua.CheckObject<System.Net.Sockets.Socket>(L, 2);
			obj.clientSocket = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clientSocket on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_state(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.NetSocket obj = (LuaFramework.NetSocket)o;
			// The non-generic CheckObject is given the enum type, and the cast unboxes its result
			// into State.
			LuaFramework.NetSocket.State arg0 = (LuaFramework.NetSocket.State)ToLua.CheckObject(L, 2, typeof(LuaFramework.NetSocket.State));
			obj.state = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index state on a nil value");
		}
	}
}
