/*
 * Exposes the Province map type to Lua through ToLua bindings. Register declares the class, binds
 * each Lua-visible name to a static callback, and gives the centers field a getter and a setter.
 * Each callback reads its arguments from the Lua stack starting at index 1 and calls the matching
 * Province member. It then pushes any result and returns how many values it pushed. An exception
 * thrown inside a callback is caught and turned into a Lua error instead of leaving the callback.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Rome.Map.MapModel;
using UnityEngine;

public class Rome_Map_MapModel_ProvinceWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call between BeginClass and EndClass attaches to this
		// Province class table, so these calls must stay between that pair.
		L.BeginClass(typeof(Province), typeof(object), null);
		L.RegFunction("GetColorById", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.GetColorById));
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.Dispose));
		L.RegFunction("GetEdgeCenter", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.GetEdgeCenter));
		L.RegFunction("GetName", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.GetName));
		L.RegFunction("GetRandomCenter", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.GetRandomCenter));
		L.RegFunction("GetEdges", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.GetEdges));
		L.RegFunction("GetCorners", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.GetCorners));
		L.RegFunction("GetCornersPoints", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.GetCornersPoints));
		L.RegFunction("IsNotEdgeCenter", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.IsNotEdgeCenter));
		// Lua constructs a Province with Province.New(id) or Province.New(id, centers), and the
		// dispatcher below tells the two apart.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap._CreateRome_Map_MapModel_Province));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// centers reads and writes like a plain field from Lua, but each access runs get_centers
		// or set_centers.
		L.RegVar("centers", new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.get_centers), new LuaInterface.LuaCSFunction(Rome_Map_MapModel_ProvinceWrap.set_centers));
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a callback invoked from native Lua code, as on every callback in this
	/// class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateRome_Map_MapModel_Province(IntPtr L)
	{
		try
		{
			// The overload is chosen only by argument count. New(3) has count 1 and calls
			// Province(id), New(3, list) has count 2, and any other count raises a Lua error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// luaL_checknumber yields a double, and the int cast truncates toward zero, so 2.9
				// becomes id 2.
				int id = (int)LuaDLL.luaL_checknumber(L, 1);
				Province obj = new Province(id);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				int id2 = (int)LuaDLL.luaL_checknumber(L, 1);
				// The second argument must convert to IEnumerable<Center>, otherwise CheckObject
				// raises before any Province is built.
				IEnumerable<Center> centers = (IEnumerable<Center>)ToLua.CheckObject<IEnumerable<Center>>(L, 2);
				Province obj2 = new Province(id2, centers);
				ToLua.PushObject(L, obj2);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Rome.Map.MapModel.Province.New");
			}
		}
		catch (Exception e)
		{
			// The exception is reported as a Lua error, and its return value is handed back to Lua
			// unchanged.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetColorById(IntPtr L)
	{
		try
		{
			// GetColorById is static, so the stack holds only the id and no Province instance.
			ToLua.CheckArgsCount(L, 1);
			int id = (int)LuaDLL.luaL_checknumber(L, 1);
			Color color = Province.GetColorById(id);
			ToLua.Push(L, color);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Province province = (Province)ToLua.CheckObject<Province>(L, 1);
			province.Dispose();
			// Dispose pushes nothing, so it returns 0 results to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEdgeCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Province province = (Province)ToLua.CheckObject<Province>(L, 1);
			Center edgeCenter = province.GetEdgeCenter();
			ToLua.PushObject(L, edgeCenter);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Province province = (Province)ToLua.CheckObject<Province>(L, 1);
			string @name = province.GetName();
			LuaDLL.lua_pushstring(L, @name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRandomCenter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Province province = (Province)ToLua.CheckObject<Province>(L, 1);
			Center randomCenter = province.GetRandomCenter();
			ToLua.PushObject(L, randomCenter);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEdges(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Province province = (Province)ToLua.CheckObject<Province>(L, 1);
			Edge[] edges = province.GetEdges();
			// The cast to Array selects ToLua's Push overload for arrays. The same pattern is used
			// for corners and corner points below.
			ToLua.Push(L, (Array)edges);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCorners(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Province province = (Province)ToLua.CheckObject<Province>(L, 1);
			Corner[] corners = province.GetCorners();
			ToLua.Push(L, (Array)corners);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCornersPoints(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Province province = (Province)ToLua.CheckObject<Province>(L, 1);
			Vector2[] cornersPoints = province.GetCornersPoints();
			ToLua.Push(L, (Array)cornersPoints);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsNotEdgeCenter(IntPtr L)
	{
		try
		{
			// IsNotEdgeCenter is static, and its single argument is a Center, not a Province.
			ToLua.CheckArgsCount(L, 1);
			Center center = (Center)ToLua.CheckObject<Center>(L, 1);
			bool b = Province.IsNotEdgeCenter(center);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_centers(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read to
		// toluaL_exception along with the nil-index message.
		object o = null;
		try
		{
			// The value is fetched with ToObject and then cast. A nil self gives a null province
			// whose field access throws, and a wrong type throws on the cast. Both cases end in
			// the catch.
			o = ToLua.ToObject(L, 1);
			Province province = (Province)o;
			List<Center> centers = province.centers;
			// The list is pushed as the province's own List<Center> reference.
			ToLua.PushSealed<List<Center>>(L, centers);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index centers on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_centers(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Province province = (Province)o;
			// Index 1 is the province and index 2 is the new value, which must be a List<Center>.
			List<Center> centers = (List<Center>)ToLua.CheckObject(L, 2, typeof(List<Center>));
			// The field takes the list reference received from Lua, and the setter pushes nothing.
			province.centers = centers;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index centers on a nil value");
		}
	}
}
