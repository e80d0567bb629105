/*
 * Exposes EdgesNoisy to Lua through ToLua, registering a one-argument constructor, two instance
 * lookups, a build step and a static line-segment helper. Each callback reads its arguments from
 * the Lua stack, calls the matching EdgesNoisy member, pushes any result and returns the count of
 * values pushed. A C# exception becomes a Lua error. The constructor needs a Graph, and BuildNoisy
 * is a separate call that returns nothing to Lua.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Rome.Map.MapModel;

public class Rome_Map_MapModel_EdgesNoisyWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Rome.Map.MapModel.EdgesNoisy), typeof(object), null);
		L.RegFunction("GetCenterLinePt", new LuaCSFunction(Rome_Map_MapModel_EdgesNoisyWrap.GetCenterLinePt));
		L.RegFunction("GetEdgeLinePt", new LuaCSFunction(Rome_Map_MapModel_EdgesNoisyWrap.GetEdgeLinePt));
		L.RegFunction("BuildNoisy", new LuaCSFunction(Rome_Map_MapModel_EdgesNoisyWrap.BuildNoisy));
		L.RegFunction("BuildNoisyLineSegments", new LuaCSFunction(Rome_Map_MapModel_EdgesNoisyWrap.BuildNoisyLineSegments));
		L.RegFunction("New", new LuaCSFunction(Rome_Map_MapModel_EdgesNoisyWrap._CreateRome_Map_MapModel_EdgesNoisy));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateRome_Map_MapModel_EdgesNoisy(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Exactly one argument is accepted, and it must pass the Graph check. Zero or two
			// arguments reach the throw below.
			if (count == 1)
			{
				Rome.Map.MapModel.Graph graph = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph>(L, 1);
				EdgesNoisy obj = new EdgesNoisy(graph);
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Rome.Map.MapModel.EdgesNoisy.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCenterLinePt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EdgesNoisy obj = (EdgesNoisy)ToLua.CheckObject<EdgesNoisy>(L, 1);
			Rome.Map.MapModel.Center point = (Rome.Map.MapModel.Center)ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 2);
			List<Vector2> centerLinePt = obj.GetCenterLinePt(point);
			// PushSealed sends the result to Lua typed as exactly List<Vector2>. GetEdgeLinePt
			// pushes its result the same way.
			ToLua.PushSealed<List<Vector2>>(L, centerLinePt);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEdgeLinePt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			EdgesNoisy obj = (EdgesNoisy)ToLua.CheckObject<EdgesNoisy>(L, 1);
			Rome.Map.MapModel.Edge edge = (Rome.Map.MapModel.Edge)ToLua.CheckObject<Rome.Map.MapModel.Edge>(L, 2);
			List<Vector2> edgeLinePt = obj.GetEdgeLinePt(edge);
			ToLua.PushSealed<List<Vector2>>(L, edgeLinePt);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BuildNoisy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			EdgesNoisy obj = (EdgesNoisy)ToLua.CheckObject<EdgesNoisy>(L, 1);
			obj.BuildNoisy();
			// Returning 0 tells Lua the call has no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BuildNoisyLineSegments(IntPtr L)
	{
		try
		{
			// Four Vector2 points and a number are required, in that order. There is no instance
			// argument, so Lua calls this as EdgesNoisy.BuildNoisyLineSegments(...).
			ToLua.CheckArgsCount(L, 5);
			Vector2 p = ToLua.ToVector2(L, 1);
			Vector2 p2 = ToLua.ToVector2(L, 2);
			Vector2 p3 = ToLua.ToVector2(L, 3);
			Vector2 p4 = ToLua.ToVector2(L, 4);
			// The fifth argument arrives as a Lua double and is narrowed to float before the call,
			// so 0.1 becomes the nearest float, about 0.100000001.
			float dethm = (float)LuaDLL.luaL_checknumber(L, 5);
			List<Vector2> source = EdgesNoisy.BuildNoisyLineSegments(p, p2, p3, p4, dethm);
			ToLua.PushSealed<List<Vector2>>(L, source);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
