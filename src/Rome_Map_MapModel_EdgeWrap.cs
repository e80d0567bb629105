/*
 * Exposes the map Edge type to Lua through the ToLua binding. Register declares the class, a
 * constructor, three static helpers and one Lua field name per property, and binds each to one of
 * the callbacks below. Every callback receives the native Lua state, reads its arguments from the
 * Lua stack, calls into Edge, and returns how many results it pushed back. Getters and setters
 * take the Edge instance at stack index 1, and setters take the new value at index 2. Register
 * must run against a live LuaState before any script uses Edge, and a C# exception is turned into
 * a Lua error rather than escaping into native code.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Rome.Map.MapModel;

public class Rome_Map_MapModel_EdgeWrap
{
	/// <summary>
	/// Must be called once per LuaState. Every RegFunction and RegVar call between BeginClass and
	/// EndClass attaches to the Edge class, so the order of these calls inside that pair does not
	/// matter, but nothing may be registered after EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Rome.Map.MapModel.Edge), typeof(object), null);
		L.RegFunction("EndToEnd", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.EndToEnd));
		L.RegFunction("GetEdgeRect", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.GetEdgeRect));
		L.RegFunction("GetRoadRect", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.GetRoadRect));
		L.RegFunction("New", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap._CreateRome_Map_MapModel_Edge));
		// __tostring lets Lua's tostring and print describe an Edge through the shared ToLua
		// helper instead of showing a bare userdata.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a Lua field name with a getter and a setter. Reading edge.id in Lua
		// calls get_id, and assigning edge.id = n calls set_id.
		L.RegVar("id", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_id), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_id));
		L.RegVar("d0", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_d0), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_d0));
		L.RegVar("d1", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_d1), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_d1));
		L.RegVar("v0", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_v0), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_v0));
		L.RegVar("v1", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_v1), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_v1));
		L.RegVar("midpoint", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_midpoint), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_midpoint));
		L.RegVar("river", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_river), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_river));
		L.RegVar("hasRoad", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_hasRoad), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_hasRoad));
		L.RegVar("roadD0", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_roadD0), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_roadD0));
		L.RegVar("roadD1", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_roadD1), new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.set_roadD1));
		// These five entries pass null as the setter, so Lua can read Mountain, Water, Water2,
		// Water1 and Border but has no registered way to assign them.
		L.RegVar("Mountain", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_Mountain), null);
		L.RegVar("Water", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_Water), null);
		L.RegVar("Water2", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_Water2), null);
		L.RegVar("Water1", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_Water1), null);
		L.RegVar("Border", new LuaCSFunction(Rome_Map_MapModel_EdgeWrap.get_Border), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, so the Lua library can call it under
	/// ahead-of-time compilation. Every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateRome_Map_MapModel_Edge(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. Only Edge.New() with no
			// arguments builds an Edge; any argument at all, as in Edge.New(5), falls through to
			// the error below.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Edge obj = new Edge();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new Edge, was left on the stack as the
				// call's result.
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Rome.Map.MapModel.Edge.New");
		}
		catch (Exception e)
		{
			// An exception thrown during construction is converted into a Lua error here, so it
			// never unwinds through native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EndToEnd(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one argument was passed.
			ToLua.CheckArgsCount(L, 1);
			// CheckObjectArray converts argument 1 to an Edge[] and raises a Lua error for values
			// it cannot convert, before the static EndToEnd sees them.
			Edge[] objs = ToLua.CheckObjectArray<Rome.Map.MapModel.Edge>(L, 1);
			Corner[] array = Rome.Map.MapModel.Edge.EndToEnd(objs);
			// Casting to Array makes the compiler pick the Push overload for arrays, so the
			// Corner[] result reaches Lua as an array object.
			ToLua.Push(L, (Array)array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEdgeRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject tests argument 1 against ICollection<Edge> and raises a Lua error if it
			// does not match. GetRoadRect below follows the same steps.
			ICollection<Edge> edges = (ICollection<Edge>)ToLua.CheckObject<ICollection<Edge>>(L, 1);
			// The value computed by Edge.GetEdgeRect goes back through PushValue as the single
			// result.
			ToLua.PushValue(L, Rome.Map.MapModel.Edge.GetEdgeRect(edges));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRoadRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			ICollection<Edge> edges = (ICollection<Edge>)ToLua.CheckObject<ICollection<Edge>>(L, 1);
			ToLua.PushValue(L, Rome.Map.MapModel.Edge.GetRoadRect(edges));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read from index 1,
		// possibly null, to toluaL_exception together with the nil-index message. Every getter and
		// setter below uses this shape.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If index 1 held nil, the cast yields null and the field read on the next line
			// throws, which the catch reports with the message naming id. A non-Edge object makes
			// the cast itself throw.
			Edge edge = (Edge)obj;
			int value = edge.id;
			LuaDLL.lua_pushinteger(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_d0(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// d0 and d1 are Center objects, and v0 and v1 are Corner objects, so these getters use
			// PushObject rather than a primitive push.
			Rome.Map.MapModel.Center d = edge.d0;
			ToLua.PushObject(L, d);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index d0 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_d1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			Rome.Map.MapModel.Center d2 = edge.d1;
			ToLua.PushObject(L, d2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index d1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_v0(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			Corner v = edge.v0;
			ToLua.PushObject(L, v);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index v0 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_v1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			Corner v = edge.v1;
			ToLua.PushObject(L, v);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index v1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_midpoint(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// midpoint is a Vector2, so it goes out through the Vector2 overload of Push rather
			// than as a generic object.
			Vector2 midpoint = edge.midpoint;
			ToLua.Push(L, midpoint);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index midpoint on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_river(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			int river = edge.river;
			LuaDLL.lua_pushinteger(L, river);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index river on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hasRoad(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// Booleans go to Lua through lua_pushboolean, as in the Mountain, Water, Water2,
			// Water1 and Border getters.
			bool hasRoad = edge.hasRoad;
			LuaDLL.lua_pushboolean(L, hasRoad);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index hasRoad on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roadD0(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			int roadD = edge.roadD0;
			LuaDLL.lua_pushinteger(L, roadD);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index roadD0 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roadD1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			int roadD2 = edge.roadD1;
			LuaDLL.lua_pushinteger(L, roadD2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index roadD1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Mountain(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			bool mountain = edge.Mountain;
			LuaDLL.lua_pushboolean(L, mountain);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Mountain on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Water(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			bool water = edge.Water;
			LuaDLL.lua_pushboolean(L, water);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Water on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Water2(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			bool water = edge.Water2;
			LuaDLL.lua_pushboolean(L, water);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Water2 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Water1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			bool water = edge.Water1;
			LuaDLL.lua_pushboolean(L, water);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Water1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Border(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			bool border = edge.Border;
			LuaDLL.lua_pushboolean(L, border);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Border on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// luaL_checknumber raises a Lua error for a non-number. The double is then cast to
			// int, which truncates toward zero, so 3.7 stores 3 and -2.5 stores -2. river, roadD0
			// and roadD1 are converted the same way.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			edge.id = id;
			// Setters return 0 because they leave nothing on the stack for Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_d0(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// CheckObject validates argument 2 against Center before it is stored. The same check
			// with Corner guards v0 and v1.
			Rome.Map.MapModel.Center d0 = (Rome.Map.MapModel.Center)ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 2);
			edge.d0 = d0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index d0 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_d1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			Rome.Map.MapModel.Center d = (Rome.Map.MapModel.Center)ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 2);
			edge.d1 = d;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index d1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_v0(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			Corner v = (Corner)ToLua.CheckObject<Corner>(L, 2);
			edge.v0 = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index v0 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_v1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			Corner v = (Corner)ToLua.CheckObject<Corner>(L, 2);
			edge.v1 = v;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index v1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_midpoint(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// ToVector2 converts the Lua value at index 2 into the Vector2 struct assigned to
			// midpoint.
			Vector2 midpoint = ToLua.ToVector2(L, 2);
			edge.midpoint = midpoint;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index midpoint on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_river(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			int river = (int)LuaDLL.luaL_checknumber(L, 2);
			edge.river = river;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index river on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hasRoad(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// luaL_checkboolean requires a Lua boolean at index 2, so hasRoad takes exactly the
			// true or false that Lua supplied.
			bool hasRoad = LuaDLL.luaL_checkboolean(L, 2);
			edge.hasRoad = hasRoad;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index hasRoad on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roadD0(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// This uses the same truncating conversion as set_id, so 1.9 assigns 1 to roadD0.
			int roadD = (int)LuaDLL.luaL_checknumber(L, 2);
			edge.roadD0 = roadD;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index roadD0 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roadD1(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Edge edge = (Edge)obj;
			// This is truncated like roadD0, so -0.5 assigns 0 to roadD1.
			int roadD = (int)LuaDLL.luaL_checknumber(L, 2);
			edge.roadD1 = roadD;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index roadD1 on a nil value");
		}
	}
}
