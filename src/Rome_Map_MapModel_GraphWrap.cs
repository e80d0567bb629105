/*
 * Exposes Rome.Map.MapModel.Graph to Lua scripts through the ToLua binding layer. Register builds
 * a Lua class table that maps names to static callbacks: a zero-argument constructor, instance
 * methods, one static method, __tostring, and getter/setter pairs for the graph's fields. Each
 * callback reads its arguments from the Lua stack, calls the matching Graph member, pushes any
 * result and returns how many values it pushed. Every callback catches C# exceptions and hands
 * them to LuaDLL.toluaL_exception so they become Lua errors instead of escaping into native code.
 * Register must run against a LuaState before any script can use Graph.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds only static callbacks plus Register; the instance constructor does nothing, and no
/// callback uses instance state.
/// </summary>
public class Rome_Map_MapModel_GraphWrap
{
	public Rome_Map_MapModel_GraphWrap ()
	{
	}
	/// <summary>
	/// Everything registered between BeginClass and EndClass is attached to the Graph class table,
	/// so adding a binding means adding a RegFunction or RegVar call inside this pair and writing a
	/// matching static callback below.
	/// </summary>
	public static void Register (LuaInterface.LuaState L)
	{
		// The second argument names System.Object as the base type on the Lua side, so Lua lookups
		// that miss a Graph entry fall through to the Object binding.
		L.BeginClass (typeof(Rome.Map.MapModel.Graph), typeof(System.Object));
		L.RegFunction ("NoisyRoads", new LuaCSFunction(NoisyRoads));
		L.RegFunction ("NoisyEdges", new LuaCSFunction(NoisyEdges));
		L.RegFunction ("FindPath", new LuaCSFunction(FindPath));
		L.RegFunction ("MarketFalse", new LuaCSFunction(MarketFalse));
		L.RegFunction ("MarketCenterNull", new LuaCSFunction(MarketCenterNull));
		L.RegFunction ("GetEdgeFromCenter", new LuaCSFunction(GetEdgeFromCenter));
		L.RegFunction ("GetEdgeFromCorner", new LuaCSFunction(GetEdgeFromCorner));
		L.RegFunction ("GetCenterByProductId", new LuaCSFunction(GetCenterByProductId));
		L.RegFunction ("GetCenterByPoint", new LuaCSFunction(GetCenterByPoint));
		L.RegFunction ("GetEdgeByRoadPoint", new LuaCSFunction(GetEdgeByRoadPoint));
		L.RegFunction ("GetEdgeByPoint", new LuaCSFunction(GetEdgeByPoint));
		L.RegFunction ("PointInside", new LuaCSFunction(PointInside));
		// Passing the method group converts implicitly to LuaCSFunction, so this works the same as
		// the explicit new LuaCSFunction(...) used for the other entries.
		L.RegFunction ("New", _CreateRome_Map_MapModel_Graph);
		L.RegFunction ("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so reading graph.width in Lua calls get_width
		// and assigning graph.width = 5 calls set_width.
		L.RegVar ("width", new LuaCSFunction(get_width), new LuaCSFunction(set_width));
		L.RegVar ("height", new LuaCSFunction(get_height), new LuaCSFunction(set_height));
		L.RegVar ("name", new LuaCSFunction(get_name), new LuaCSFunction(set_name));
		L.RegVar ("noisyEdgesSeed", new LuaCSFunction(get_noisyEdgesSeed), new LuaCSFunction(set_noisyEdgesSeed));
		L.RegVar ("noisyRoadsSeed", new LuaCSFunction(get_noisyRoadsSeed), new LuaCSFunction(set_noisyRoadsSeed));
		L.RegVar ("centers", new LuaCSFunction(get_centers), new LuaCSFunction(set_centers));
		L.RegVar ("corners", new LuaCSFunction(get_corners), new LuaCSFunction(set_corners));
		L.RegVar ("edges", new LuaCSFunction(get_edges), new LuaCSFunction(set_edges));
		L.RegVar ("provinces", new LuaCSFunction(get_provinces), new LuaCSFunction(set_provinces));
		L.RegVar ("bornGroups", new LuaCSFunction(get_bornGroups), new LuaCSFunction(set_bornGroups));
		L.RegVar ("edgesNoisy", new LuaCSFunction(get_edgesNoisy), new LuaCSFunction(set_edgesNoisy));
		L.RegVar ("roadsNoisy", new LuaCSFunction(get_roadsNoisy), new LuaCSFunction(set_roadsNoisy));
		L.EndClass ();
	}
	/// <summary>
	/// Native code calls these static methods through a delegate; the attribute marks them as
	/// reverse P/Invoke callbacks, which ahead-of-time compiled builds need in order to call them.
	/// </summary>
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int _CreateRome_Map_MapModel_Graph (System.IntPtr L)
	{
		try {
			// lua_gettop returns the number of values on the stack, which here is the number of
			// arguments passed to New.
			int count = LuaDLL.lua_gettop (L);
			// Only the parameterless constructor is bound, so Graph.New() succeeds and a call like
			// Graph.New(10) takes the error branch.
			if (count == 0) {
				Rome.Map.MapModel.Graph obj = new Rome.Map.MapModel.Graph ();
				ToLua.PushObject (L, obj);
				return 1;
			} else {
				// Raises a Lua error with this message instead of building an object.
				return LuaDLL.luaL_throw (L, "invalid arguments to ctor method: Rome.Map.MapModel.Graph.New");
			}
		} catch (System.Exception e) {
			// Turns any exception thrown by the constructor into a Lua error.
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int NoisyRoads (System.IntPtr L)
	{
		try {
			// The single argument is the Graph itself, so scripts call this with colon syntax,
			// e.g. graph:NoisyRoads(); any extra argument raises an error.
			ToLua.CheckArgsCount (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
			obj.NoisyRoads ();
			// Returning 0 tells Lua the call produced no results.
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int NoisyEdges (System.IntPtr L)
	{
		try {
			ToLua.CheckArgsCount (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
			obj.NoisyEdges ();
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int FindPath (System.IntPtr L)
	{
		try {
			// Three stack slots: the Graph at index 1 and the two integers at indices 2 and 3.
			ToLua.CheckArgsCount (L, 3);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
			// luaL_checknumber raises a Lua error if the value is not a number; it returns a
			// double, and the cast truncates toward zero, so 3.9 becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber (L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber (L, 3);
			System.Collections.Generic.List<Rome.Map.MapModel.Center> o = obj.FindPath (arg0, arg1);
			// PushSealed is used for the List<Center> result.
			ToLua.PushSealed (L, o);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int MarketFalse (System.IntPtr L)
	{
		try {
			// Like NoisyRoads, this takes only the Graph and returns nothing to Lua.
			ToLua.CheckArgsCount (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
			obj.MarketFalse ();
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int MarketCenterNull (System.IntPtr L)
	{
		try {
			ToLua.CheckArgsCount (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
			obj.MarketCenterNull ();
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int GetEdgeFromCenter (System.IntPtr L)
	{
		try {
			// GetEdgeFromCenter has two C# overloads, and the branches below choose between them
			// by inspecting the argument types at run time.
			int count = LuaDLL.lua_gettop (L);
			// CheckTypes starting at index 2 tests slots 2 and 3. The Center pair is tried first,
			// so graph:GetEdgeFromCenter(c1, c2) takes this branch and graph:GetEdgeFromCenter(4,
			// 7) falls through to the integer branch.
			if (count == 3 && TypeChecker.CheckTypes<Rome.Map.MapModel.Center,Rome.Map.MapModel.Center> (L, 2)) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				// ToObject is used without a further check because CheckTypes has already
				// confirmed the slot types.
				Rome.Map.MapModel.Center arg0 = (Rome.Map.MapModel.Center)ToLua.ToObject (L, 2);
				Rome.Map.MapModel.Center arg1 = (Rome.Map.MapModel.Center)ToLua.ToObject (L, 3);
				Rome.Map.MapModel.Edge o = obj.GetEdgeFromCenter (arg0, arg1);
				ToLua.PushObject (L, o);
				return 1;
			} else if (count == 3 && TypeChecker.CheckTypes<System.Int32,System.Int32> (L, 2)) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				// lua_tonumber does no checking; it is enough here because the Int32 type test has
				// already passed. The double is then truncated to int.
				int arg0 = (int)LuaDLL.lua_tonumber (L, 2);
				int arg1 = (int)LuaDLL.lua_tonumber (L, 3);
				Rome.Map.MapModel.Edge o = obj.GetEdgeFromCenter (arg0, arg1);
				ToLua.PushObject (L, o);
				return 1;
			} else {
				// Any other argument count or type mix, such as a Center paired with a number,
				// ends here with a Lua error.
				return LuaDLL.luaL_throw (L, "invalid arguments to method: Rome.Map.MapModel.Graph.GetEdgeFromCenter");
			}
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int GetEdgeFromCorner (System.IntPtr L)
	{
		try {
			// Unlike GetEdgeFromCenter, there is only one signature; CheckObject raises an error
			// if either argument is not a Corner.
			ToLua.CheckArgsCount (L, 3);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
			Rome.Map.MapModel.Corner arg0 = (Rome.Map.MapModel.Corner)ToLua.CheckObject<Rome.Map.MapModel.Corner> (L, 2);
			Rome.Map.MapModel.Corner arg1 = (Rome.Map.MapModel.Corner)ToLua.CheckObject<Rome.Map.MapModel.Corner> (L, 3);
			Rome.Map.MapModel.Edge o = obj.GetEdgeFromCorner (arg0, arg1);
			ToLua.PushObject (L, o);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int GetCenterByProductId (System.IntPtr L)
	{
		try {
			// Two slots: the Graph and a product id, truncated to int as in FindPath.
			ToLua.CheckArgsCount (L, 2);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber (L, 2);
			System.Collections.Generic.List<Rome.Map.MapModel.Center> o = obj.GetCenterByProductId (arg0);
			ToLua.PushSealed (L, o);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int GetCenterByPoint (System.IntPtr L)
	{
		try {
			// The branches below choose among the GetCenterByPoint overloads by argument count
			// alone.
			int count = LuaDLL.lua_gettop (L);
			// Count 2 means just the point, 3 adds a boolean and 4 adds a boolean and an integer.
			// Because only the count is tested, a non-boolean third argument raises an error from
			// luaL_checkboolean instead of trying another overload.
			if (count == 2) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				// ToVector2 reads a Lua-side Vector2 at slot 2 and converts it into a
				// UnityEngine.Vector2 value.
				UnityEngine.Vector2 arg0 = ToLua.ToVector2 (L, 2);
				Rome.Map.MapModel.Center o = obj.GetCenterByPoint (arg0);
				ToLua.PushObject (L, o);
				return 1;
			} else if (count == 3) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				UnityEngine.Vector2 arg0 = ToLua.ToVector2 (L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean (L, 3);
				Rome.Map.MapModel.Center o = obj.GetCenterByPoint (arg0, arg1);
				ToLua.PushObject (L, o);
				return 1;
			} else if (count == 4) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				UnityEngine.Vector2 arg0 = ToLua.ToVector2 (L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean (L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber (L, 4);
				Rome.Map.MapModel.Center o = obj.GetCenterByPoint (arg0, arg1, arg2);
				ToLua.PushObject (L, o);
				return 1;
			} else {
				// Counts other than 2, 3 or 4 have no matching overload.
				return LuaDLL.luaL_throw (L, "invalid arguments to method: Rome.Map.MapModel.Graph.GetCenterByPoint");
			}
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int GetEdgeByRoadPoint (System.IntPtr L)
	{
		try {
			// Two shapes are accepted: the point alone, or the point plus a numeric third
			// argument.
			int count = LuaDLL.lua_gettop (L);
			if (count == 2) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				UnityEngine.Vector2 arg0 = ToLua.ToVector2 (L, 2);
				Rome.Map.MapModel.Edge o = obj.GetEdgeByRoadPoint (arg0);
				ToLua.PushObject (L, o);
				return 1;
			} else if (count == 3) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				UnityEngine.Vector2 arg0 = ToLua.ToVector2 (L, 2);
				// The number arrives as a double and is narrowed to float, so it may lose some
				// precision.
				float arg1 = (float)LuaDLL.luaL_checknumber (L, 3);
				Rome.Map.MapModel.Edge o = obj.GetEdgeByRoadPoint (arg0, arg1);
				ToLua.PushObject (L, o);
				return 1;
			} else {
				return LuaDLL.luaL_throw (L, "invalid arguments to method: Rome.Map.MapModel.Graph.GetEdgeByRoadPoint");
			}
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int GetEdgeByPoint (System.IntPtr L)
	{
		try {
			// Same count-based dispatch as GetEdgeByRoadPoint, forwarding to GetEdgeByPoint
			// instead.
			int count = LuaDLL.lua_gettop (L);
			if (count == 2) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				UnityEngine.Vector2 arg0 = ToLua.ToVector2 (L, 2);
				Rome.Map.MapModel.Edge o = obj.GetEdgeByPoint (arg0);
				ToLua.PushObject (L, o);
				return 1;
			} else if (count == 3) {
				Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph> (L, 1);
				UnityEngine.Vector2 arg0 = ToLua.ToVector2 (L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber (L, 3);
				Rome.Map.MapModel.Edge o = obj.GetEdgeByPoint (arg0, arg1);
				ToLua.PushObject (L, o);
				return 1;
			} else {
				return LuaDLL.luaL_throw (L, "invalid arguments to method: Rome.Map.MapModel.Graph.GetEdgeByPoint");
			}
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int PointInside (System.IntPtr L)
	{
		try {
			// PointInside is static, so there is no Graph on the stack. Scripts call it with dot
			// syntax as Graph.PointInside(x, y, points), and all three slots carry arguments.
			ToLua.CheckArgsCount (L, 3);
			float arg0 = (float)LuaDLL.luaL_checknumber (L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber (L, 2);
			// CheckStructArray converts the third argument into a Vector2 array and raises a Lua
			// error if it cannot.
			UnityEngine.Vector2[] arg2 = ToLua.CheckStructArray<UnityEngine.Vector2> (L, 3);
			bool o = Rome.Map.MapModel.Graph.PointInside (arg0, arg1, arg2);
			// The C# bool is pushed as a Lua boolean, the single return value.
			LuaDLL.lua_pushboolean (L, o);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_width (System.IntPtr L)
	{
		// o is declared before the try block so the catch handler can pass whatever was read from
		// slot 1, possibly null, to toluaL_exception together with the nil-index message.
		object o = null;
		try {
			// ToObject performs no type check. A non-Graph value makes the cast throw, and a null
			// value makes the field read throw; both exceptions land in the catch below.
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			int ret = obj.width;
			// Pushes the int field as a Lua integer.
			LuaDLL.lua_pushinteger (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index width on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_height (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			int ret = obj.height;
			LuaDLL.lua_pushinteger (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index height on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_name (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			string ret = obj.name;
			// Pushes the string as a Lua string.
			LuaDLL.lua_pushstring (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index name on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_noisyEdgesSeed (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// The noise seeds are plain int fields read and pushed the same way as width.
			int ret = obj.noisyEdgesSeed;
			LuaDLL.lua_pushinteger (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index noisyEdgesSeed on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_noisyRoadsSeed (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			int ret = obj.noisyRoadsSeed;
			LuaDLL.lua_pushinteger (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index noisyRoadsSeed on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_centers (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			System.Collections.Generic.List<Rome.Map.MapModel.Center> ret = obj.centers;
			// The centers list is returned through PushSealed, the same helper FindPath uses for
			// its result.
			ToLua.PushSealed (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index centers on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_corners (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same pattern as get_centers, for the corners list.
			System.Collections.Generic.List<Rome.Map.MapModel.Corner> ret = obj.corners;
			ToLua.PushSealed (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index corners on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_edges (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same pattern as get_centers, for the edges list.
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> ret = obj.edges;
			ToLua.PushSealed (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index edges on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_provinces (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same pattern as get_centers, for the provinces list.
			System.Collections.Generic.List<Rome.Map.MapModel.Province> ret = obj.provinces;
			ToLua.PushSealed (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index provinces on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_bornGroups (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same pattern as get_centers, for the bornGroups list.
			System.Collections.Generic.List<Rome.Map.MapModel.BornGroup> ret = obj.bornGroups;
			ToLua.PushSealed (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index bornGroups on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_edgesNoisy (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			Rome.Map.MapModel.EdgesNoisy ret = obj.edgesNoisy;
			// The EdgesNoisy object is pushed with PushObject instead of PushSealed.
			ToLua.PushObject (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index edgesNoisy on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int get_roadsNoisy (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			Rome.Map.MapModel.RoadsNoisy ret = obj.roadsNoisy;
			// Same as get_edgesNoisy, for the RoadsNoisy object.
			ToLua.PushObject (L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index roadsNoisy on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_width (System.IntPtr L)
	{
		object o = null;
		try {
			// In a setter, slot 1 holds the Graph and slot 2 the new value; it returns 0 because
			// assignment produces no Lua result.
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// The new value must be a number and is truncated to int, so graph.width = 12.7 stores
			// 12.
			int arg0 = (int)LuaDLL.luaL_checknumber (L, 2);
			obj.width = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index width on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_height (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			int arg0 = (int)LuaDLL.luaL_checknumber (L, 2);
			obj.height = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index height on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_name (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// CheckString raises a Lua error if slot 2 is not a string.
			string arg0 = ToLua.CheckString (L, 2);
			obj.name = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index name on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_noisyEdgesSeed (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			int arg0 = (int)LuaDLL.luaL_checknumber (L, 2);
			// Assigning this seed has no other effect in this binding; the Graph method that uses
			// it must be called separately from Lua.
			obj.noisyEdgesSeed = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index noisyEdgesSeed on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_noisyRoadsSeed (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			int arg0 = (int)LuaDLL.luaL_checknumber (L, 2);
			obj.noisyRoadsSeed = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index noisyRoadsSeed on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_centers (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// The non-generic CheckObject takes the exact List type and raises an error if slot 2
			// is not that list type. The assignment replaces the Graph's field with the list
			// object passed in.
			System.Collections.Generic.List<Rome.Map.MapModel.Center> arg0 = (System.Collections.Generic.List<Rome.Map.MapModel.Center>)ToLua.CheckObject (L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Center>));
			obj.centers = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index centers on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_corners (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same pattern as set_centers, replacing the corners list.
			System.Collections.Generic.List<Rome.Map.MapModel.Corner> arg0 = (System.Collections.Generic.List<Rome.Map.MapModel.Corner>)ToLua.CheckObject (L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Corner>));
			obj.corners = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index corners on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_edges (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same pattern as set_centers, replacing the edges list.
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> arg0 = (System.Collections.Generic.List<Rome.Map.MapModel.Edge>)ToLua.CheckObject (L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Edge>));
			obj.edges = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index edges on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_provinces (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same pattern as set_centers, replacing the provinces list.
			System.Collections.Generic.List<Rome.Map.MapModel.Province> arg0 = (System.Collections.Generic.List<Rome.Map.MapModel.Province>)ToLua.CheckObject (L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Province>));
			obj.provinces = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index provinces on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_bornGroups (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same pattern as set_centers, replacing the bornGroups list.
			System.Collections.Generic.List<Rome.Map.MapModel.BornGroup> arg0 = (System.Collections.Generic.List<Rome.Map.MapModel.BornGroup>)ToLua.CheckObject (L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.BornGroup>));
			obj.bornGroups = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index bornGroups on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_edgesNoisy (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// The generic CheckObject raises an error unless slot 2 holds an EdgesNoisy.
			Rome.Map.MapModel.EdgesNoisy arg0 = (Rome.Map.MapModel.EdgesNoisy)ToLua.CheckObject<Rome.Map.MapModel.EdgesNoisy> (L, 2);
			obj.edgesNoisy = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index edgesNoisy on a nil value");
		}
	}
	
	[MonoPInvokeCallbackAttribute (typeof(LuaCSFunction))]
	static int set_roadsNoisy (System.IntPtr L)
	{
		object o = null;
		try {
			o = ToLua.ToObject (L, 1);
			Rome.Map.MapModel.Graph obj = (Rome.Map.MapModel.Graph)o;
			// Same check as set_edgesNoisy, for RoadsNoisy.
			Rome.Map.MapModel.RoadsNoisy arg0 = (Rome.Map.MapModel.RoadsNoisy)ToLua.CheckObject<Rome.Map.MapModel.RoadsNoisy> (L, 2);
			obj.roadsNoisy = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaDLL.toluaL_exception (L, e, o, "attempt to index roadsNoisy on a nil value");
		}
	}
}
