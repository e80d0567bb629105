/*
 * Exposes Rome.Map.MapModel.BornGroup to Lua scripts through ToLua callbacks. Each callback reads
 * and type-checks its arguments from the Lua stack at L and calls the matching BornGroup member.
 * It pushes any result back and returns how many values it pushed. Any exception is turned into a
 * Lua error rather than escaping into native code. Register must run on a LuaState before scripts
 * can call any of these functions.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

public class Rome_Map_MapModel_BornGroupWrap
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateRome_Map_MapModel_BornGroup(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			
			// The argument count picks the constructor overload: one number uses the one-argument
			// constructor, and a number plus an IEnumerable of Center uses the two-argument one.
			// Any other count falls through to luaL_throw.
			if (count == 1)
			{
				// luaL_checknumber yields a double, so the cast truncates toward zero; a Lua value
				// of 3.7 becomes 3.
				int a1 = (int)LuaDLL.luaL_checknumber(L, 1);
				Rome.Map.MapModel.BornGroup obj = new Rome.Map.MapModel.BornGroup(a1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				int a1 = (int)LuaDLL.luaL_checknumber(L, 1);
				System.Collections.Generic.IEnumerable<Rome.Map.MapModel.Center> a2 = (System.Collections.Generic.IEnumerable<Rome.Map.MapModel.Center>)ToLua.CheckObject<System.Collections.Generic.IEnumerable<Rome.Map.MapModel.Center>>(L, 2);
				Rome.Map.MapModel.BornGroup obj = new Rome.Map.MapModel.BornGroup(a1, a2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Rome.Map.MapModel.BornGroup.New");
		}
		catch (Exception e)
		{
			// toluaL_exception raises the caught exception as a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.BornGroup obj = (Rome.Map.MapModel.BornGroup)ToLua.CheckObject<Rome.Map.MapModel.BornGroup>(L, 1);
			obj.Dispose();
			// Returning 0 tells Lua that no values were pushed.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Rome.Map.MapModel.BornGroup obj = (Rome.Map.MapModel.BornGroup)ToLua.CheckObject<Rome.Map.MapModel.BornGroup>(L, 1);
			Rome.Map.MapModel.Center a1 = (Rome.Map.MapModel.Center)ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 2);
			obj.AddCenter(a1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Rome.Map.MapModel.BornGroup obj = (Rome.Map.MapModel.BornGroup)ToLua.CheckObject<Rome.Map.MapModel.BornGroup>(L, 1);
			Rome.Map.MapModel.Center a1 = (Rome.Map.MapModel.Center)ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 2);
			obj.RemoveCenter(a1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRandomCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.BornGroup obj = (Rome.Map.MapModel.BornGroup)ToLua.CheckObject<Rome.Map.MapModel.BornGroup>(L, 1);
			Rome.Map.MapModel.Center o = obj.GetRandomCenter();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsNotEdgeCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The only argument is a Center, not a BornGroup, because IsNotEdgeCenter is static;
			// Lua calls it without a self object.
			Rome.Map.MapModel.Center a1 = (Rome.Map.MapModel.Center)ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			bool o = Rome.Map.MapModel.BornGroup.IsNotEdgeCenter(a1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	public static void Register(LuaState L)
	{
		// BeginClass registers BornGroup with System.Object as its base, and the RegFunction calls
		// must sit between BeginClass and EndClass.
		L.BeginClass(typeof(Rome.Map.MapModel.BornGroup), typeof(System.Object));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("AddCenter", AddCenter);
		L.RegFunction("RemoveCenter", RemoveCenter);
		L.RegFunction("GetRandomCenter", GetRandomCenter);
		L.RegFunction("IsNotEdgeCenter", IsNotEdgeCenter);
		// Lua constructs instances through "New", which routes to the count-based constructor
		// dispatcher above.
		L.RegFunction("New", _CreateRome_Map_MapModel_BornGroup);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
