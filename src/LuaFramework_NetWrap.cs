/*
 * Binds the LuaFramework.Net class for Lua. Dispose and Send forward to the instance after
 * checking self and arguments, and id is exposed as a read-write integer. NetSocket's wrapper
 * names Net as its base type.
 */
using System;
using LuaInterface;

public class LuaFramework_NetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.Net), typeof(System.Object));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Send", Send);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("id", get_id, set_id);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.Net obj = (LuaFramework.Net)ToLua.CheckObject<LuaFramework.Net>(L, 1);
			obj.Dispose();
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
			// Exactly self and a payload are required; the payload at slot 2 is converted to a
			// byte array first.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.Net obj = (LuaFramework.Net)ToLua.CheckObject<LuaFramework.Net>(L, 1);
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
	private static int get_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Net obj = (LuaFramework.Net)o;
			int ret = obj.id;
			// id is pushed as a Lua integer rather than a float.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.Net obj = (LuaFramework.Net)o;
			// The incoming number is truncated toward zero, so 3.9 stores 3 and -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}
}
