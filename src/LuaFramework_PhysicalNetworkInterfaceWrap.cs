/*
 * Exposes two static members of LuaFramework.PhysicalNetworkInterface as a Lua static library: a
 * GetIP4 function returning a string and a mac field.
 */
using System;
using LuaInterface;

public class LuaFramework_PhysicalNetworkInterfaceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("PhysicalNetworkInterface");
		L.RegFunction("GetIP4", GetIP4);
		// Passing null as the setter makes mac read-only from Lua.
		L.RegVar("mac", get_mac, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetIP4(IntPtr L)
	{
		try
		{
			// GetIP4 accepts no arguments; passing any value raises an error.
			ToLua.CheckArgsCount(L, 0);
			System.String o = LuaFramework.PhysicalNetworkInterface.GetIP4();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_mac(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.PhysicalNetworkInterface.mac);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
