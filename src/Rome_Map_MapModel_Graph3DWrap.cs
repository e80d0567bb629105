/*
 * Exposes the Graph3D map model to Lua scripts through the ToLua binding layer. Register attaches
 * a constructor, static and instance methods, numeric constants and property accessors to a Lua
 * class, each backed by a static callback in this wrapper. Each callback reads its arguments from
 * the Lua stack by position and converts them to .NET values. It then calls into Graph3D, pushes
 * any result back, and returns how many values it pushed. Exceptions are caught in each callback
 * and handed to toluaL_exception, so a .NET failure reaches the Lua caller as a Lua error.
 */
using System;
using LuaInterface;

public class Rome_Map_MapModel_Graph3DWrap
{
	public static void Register(LuaState L)
	{
		// Opens registration of Graph3D with System.Object as its base type; every RegFunction,
		// RegConstant and RegVar that follows attaches to this class until EndClass closes it.
		L.BeginClass(typeof(Rome.Map.MapModel.Graph3D), typeof(System.Object), null);
		// Float_2to3, Rect_2to3, V2_2to3, V3_2to3 and V2_3to2 wrap static methods, so Lua calls
		// them on the class with no instance argument; GetHillsByPoint, DrawCLine and DrawMiniMap
		// are instance methods and expect the object at stack index 1.
		L.RegFunction("Float_2to3", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.Float_2to3));
		L.RegFunction("Rect_2to3", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.Rect_2to3));
		L.RegFunction("V2_2to3", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.V2_2to3));
		L.RegFunction("V3_2to3", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.V3_2to3));
		L.RegFunction("V2_3to2", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.V2_3to2));
		L.RegFunction("GetHillsByPoint", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.GetHillsByPoint));
		L.RegFunction("DrawCLine", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.DrawCLine));
		L.RegFunction("DrawMiniMap", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.DrawMiniMap));
		// Binds the constructor wrapper under the name New, so Lua scripts build instances with
		// Graph3D.New(graph, graphTile) instead of a C# new.
		L.RegFunction("New", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap._CreateRome_Map_MapModel_Graph3D));
		// Uses ToLua's shared op_ToString as the __tostring metamethod, so printing an instance in
		// Lua goes through that shared handler.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Constants are registered as Lua numbers (doubles); these literals are exactly what Lua
		// scripts read, independent of whatever the C# side holds.
		L.RegConstant("BidMax", 8.0);
		L.RegConstant("tileMax", 15.0);
		L.RegConstant("RoadWidth", 4.0);
		L.RegConstant("RoadAlphaPct", 0.75);
		L.RegConstant("CLineWidth", 3.0);
		L.RegConstant("CLineAlphaPct", 0.75);
		L.RegConstant("PLineWidth", 4.0);
		L.RegConstant("PLineAlphaPct", 0.75);
		// RegVar pairs a getter with a setter: reading obj.graph in Lua runs get_graph, and
		// assigning obj.graph = x runs set_graph.
		L.RegVar("graph", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_graph), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_graph));
		L.RegVar("graphTile", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_graphTile), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_graphTile));
		L.RegVar("mountains", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_mountains), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_mountains));
		L.RegVar("centerObjects", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_centerObjects), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_centerObjects));
		L.RegVar("skyObjects", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_skyObjects), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_skyObjects));
		L.RegVar("rivers", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_rivers), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_rivers));
		L.RegVar("builds", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_builds), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_builds));
		L.RegVar("width", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_width), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_width));
		L.RegVar("height", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_height), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_height));
		L.RegVar("tiles", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_tiles), new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.set_tiles));
		// Passing null as the setter leaves the four data textures readable but not assignable
		// from Lua.
		L.RegVar("tileDataTex", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_tileDataTex), null);
		L.RegVar("pLineDataTex", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_pLineDataTex), null);
		L.RegVar("cLineDataTex", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_cLineDataTex), null);
		L.RegVar("roadDataTex", new LuaCSFunction(Rome_Map_MapModel_Graph3DWrap.get_roadDataTex), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateRome_Map_MapModel_Graph3D(IntPtr L)
	{
		try
		{
			// Only the two-argument form is accepted; lua_gettop gives the number of arguments Lua
			// passed.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				// CheckObject raises an error if the argument at that index is not a Graph, which
				// the catch below turns into a Lua error.
				Rome.Map.MapModel.Graph graph = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph>(L, 1);
				Rome.Map.MapModel.GraphTile graphTile = (Rome.Map.MapModel.GraphTile)ToLua.CheckObject<Rome.Map.MapModel.GraphTile>(L, 2);
				Rome.Map.MapModel.Graph3D o = new Rome.Map.MapModel.Graph3D(graph, graphTile);
				// PushObject hands the new instance to Lua as a wrapped object; returning 1 tells
				// Lua one value is on the stack.
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any count other than two, such as New() with no arguments, ends here with a Lua
				// error naming the constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Rome.Map.MapModel.Graph3D.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Float_2to3(IntPtr L)
	{
		try
		{
			// Requires exactly one argument; the Lua number is a double and is narrowed to float
			// on the next line, so precision beyond float is lost before the call.
			ToLua.CheckArgsCount(L, 1);
			float arg = (float)LuaDLL.luaL_checknumber(L, 1);
			float d = Rome.Map.MapModel.Graph3D.Float_2to3(arg);
			// The float result is widened back to double because Lua numbers are doubles.
			LuaDLL.lua_pushnumber(L, (double)d);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Rect_2to3(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// StackTraits reads the Rect value from stack index 1 as a Rect value.
			UnityEngine.Rect arg = StackTraits<UnityEngine.Rect>.Check(L, 1);
			UnityEngine.Rect o = Rome.Map.MapModel.Graph3D.Rect_2to3(arg);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int V2_2to3(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToVector2 reads the Lua-side vector at index 1 into a Vector2, which is passed to
			// the conversion and the converted Vector2 pushed back.
			UnityEngine.Vector2 value = ToLua.ToVector2(L, 1);
			UnityEngine.Vector2 o = Rome.Map.MapModel.Graph3D.V2_2to3(value);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int V3_2to3(IntPtr L)
	{
		try
		{
			// The overload is chosen by argument count: V3_2to3(v) uses the Vector2 form, while
			// V3_2to3(a, b) reads two numbers as xz and y and uses the two-float form.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				UnityEngine.Vector2 value = ToLua.ToVector2(L, 1);
				UnityEngine.Vector3 o = Rome.Map.MapModel.Graph3D.V3_2to3(value);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				float xz = (float)LuaDLL.luaL_checknumber(L, 1);
				float y = (float)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 o2 = Rome.Map.MapModel.Graph3D.V3_2to3(xz, y);
				ToLua.Push(L, o2);
				return 1;
			}
			else
			{
				// Zero arguments or three or more match neither overload and raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Rome.Map.MapModel.Graph3D.V3_2to3");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int V2_3to2(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Reads a Vector3 and returns a Vector2, the reverse direction of V2_2to3.
			UnityEngine.Vector3 value = ToLua.ToVector3(L, 1);
			UnityEngine.Vector2 o = Rome.Map.MapModel.Graph3D.V2_3to2(value);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHillsByPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Called from Lua as g:GetHillsByPoint(pos), so index 1 holds the Graph3D instance and
			// index 2 the position.
			Rome.Map.MapModel.Graph3D arg = (Rome.Map.MapModel.Graph3D)ToLua.CheckObject<Rome.Map.MapModel.Graph3D>(L, 1);
			UnityEngine.Vector2 position = ToLua.ToVector2(L, 2);
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.Mountain> list = arg.GetHillsByPoint(position);
			// PushSealed gives Lua the List as a wrapped .NET object, so scripts index it through
			// the List's own members.
			ToLua.PushSealed<System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.Mountain>>(L, list);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DrawCLine(IntPtr L)
	{
		try
		{
			// The three-argument form fills isHold with true; the four-argument form takes isHold
			// from the caller, so g:DrawCLine(2, c) behaves like g:DrawCLine(2, c, true).
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)ToLua.CheckObject<Rome.Map.MapModel.Graph3D>(L, 1);
				// The Lua number is cast to int, which truncates toward zero, so an index of 2.7
				// becomes 2.
				int index = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color color = ToLua.ToColor(L, 3);
				graph3D.DrawCLine(index, color, true);
				// Returning 0 means the Lua call yields no values.
				return 0;
			}
			else if (count == 4)
			{
				Rome.Map.MapModel.Graph3D graph3D2 = (Rome.Map.MapModel.Graph3D)ToLua.CheckObject<Rome.Map.MapModel.Graph3D>(L, 1);
				int index2 = (int)LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Color color2 = ToLua.ToColor(L, 3);
				// luaL_checkboolean requires a boolean here, so the fourth argument must be true
				// or false.
				bool isHold = LuaDLL.luaL_checkboolean(L, 4);
				graph3D2.DrawCLine(index2, color2, isHold);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Rome.Map.MapModel.Graph3D.DrawCLine");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DrawMiniMap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)ToLua.CheckObject<Rome.Map.MapModel.Graph3D>(L, 1);
			// Scale arrives as a double and is narrowed to float before DrawMiniMap builds the
			// texture returned to Lua.
			float scale = (float)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Texture2D texture2D = graph3D.DrawMiniMap(scale);
			ToLua.PushSealed(L, texture2D);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_graph(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read from index 1 to
		// toluaL_exception together with the nil-index message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If index 1 held nil, obj is null and reading graph3D.graph throws
			// NullReferenceException, which the catch reports as an error naming the graph
			// property.
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			Rome.Map.MapModel.Graph graph = graph3D.graph;
			ToLua.PushObject(L, graph);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index graph on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_graphTile(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// Same pattern as get_graph: read the instance at index 1, read the field, push it as
			// a wrapped object.
			Rome.Map.MapModel.GraphTile graphTile = graph3D.graphTile;
			ToLua.PushObject(L, graphTile);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index graphTile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mountains(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.Mountain> list = graph3D.mountains;
			// Pushes the list with PushSealed, the same way GetHillsByPoint returns its hills.
			ToLua.PushSealed<System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.Mountain>>(L, list);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index mountains on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_centerObjects(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.CenterObject> list = graph3D.centerObjects;
			// Same list-pushing pattern as get_mountains, for centre objects.
			ToLua.PushSealed<System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.CenterObject>>(L, list);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index centerObjects on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skyObjects(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.SkyObject> list = graph3D.skyObjects;
			// Same list-pushing pattern, for sky objects.
			ToLua.PushSealed<System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.SkyObject>>(L, list);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index skyObjects on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rivers(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.River> list = graph3D.rivers;
			// Same list-pushing pattern, for rivers.
			ToLua.PushSealed<System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.River>>(L, list);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rivers on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_builds(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			Rome.Map.MapModel.Graph3D.Building[] array = graph3D.builds;
			// The Building array goes through the general Push overload rather than PushSealed.
			ToLua.Push(L, array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index builds on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_width(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			int width = graph3D.width;
			// width is an int, so it is pushed with lua_pushinteger.
			LuaDLL.lua_pushinteger(L, width);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index width on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_height(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			int height = graph3D.height;
			// Mirrors get_width for the height field.
			LuaDLL.lua_pushinteger(L, height);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index height on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tiles(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			Rome.Map.MapModel.Graph3D.Tile[,] array = graph3D.tiles;
			// The two-dimensional Tile array is pushed through the general Push overload, as
			// builds is.
			ToLua.Push(L, array);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index tiles on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tileDataTex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			UnityEngine.Texture2D tileDataTex = graph3D.tileDataTex;
			// The four texture getters share this shape and have no matching setters.
			ToLua.PushSealed(L, tileDataTex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index tileDataTex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pLineDataTex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			UnityEngine.Texture2D pLineDataTex = graph3D.pLineDataTex;
			// Same texture-getter shape as get_tileDataTex, for pLineDataTex.
			ToLua.PushSealed(L, pLineDataTex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pLineDataTex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cLineDataTex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			UnityEngine.Texture2D cLineDataTex = graph3D.cLineDataTex;
			// Same texture-getter shape, for cLineDataTex.
			ToLua.PushSealed(L, cLineDataTex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cLineDataTex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roadDataTex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			UnityEngine.Texture2D roadDataTex = graph3D.roadDataTex;
			// Same texture-getter shape, for roadDataTex.
			ToLua.PushSealed(L, roadDataTex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index roadDataTex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_graph(IntPtr L)
	{
		object obj = null;
		try
		{
			// For a property assignment Lua places the instance at index 1 and the new value at
			// index 2.
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// A value at index 2 that is not a Graph makes CheckObject raise an error before the
			// field is touched, so graph3D.graph stays unchanged.
			Rome.Map.MapModel.Graph graph = (Rome.Map.MapModel.Graph)ToLua.CheckObject<Rome.Map.MapModel.Graph>(L, 2);
			graph3D.graph = graph;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index graph on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_graphTile(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// Same as set_graph: a value that is not a GraphTile raises an error before the field
			// changes.
			Rome.Map.MapModel.GraphTile graphTile = (Rome.Map.MapModel.GraphTile)ToLua.CheckObject<Rome.Map.MapModel.GraphTile>(L, 2);
			graph3D.graphTile = graphTile;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index graphTile on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mountains(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// The generic List type is checked through the Type-taking CheckObject overload and
			// then cast back to the list type.
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.Mountain> list = (System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.Mountain>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.Mountain>));
			graph3D.mountains = list;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index mountains on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_centerObjects(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// Same Type-checked list assignment as set_mountains, for centre objects.
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.CenterObject> list = (System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.CenterObject>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.CenterObject>));
			graph3D.centerObjects = list;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index centerObjects on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skyObjects(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// Same Type-checked list assignment, for sky objects.
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.SkyObject> list = (System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.SkyObject>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.SkyObject>));
			graph3D.skyObjects = list;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index skyObjects on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rivers(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// Same Type-checked list assignment, for rivers.
			System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.River> list = (System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.River>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Graph3D.River>));
			graph3D.rivers = list;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rivers on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_builds(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// CheckObjectArray converts the Lua value at index 2 into a Building array before it
			// replaces builds.
			Rome.Map.MapModel.Graph3D.Building[] value = ToLua.CheckObjectArray<Rome.Map.MapModel.Graph3D.Building>(L, 2);
			graph3D.builds = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index builds on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_width(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// The Lua number is cast to int, so a fractional width such as 10.9 is stored as 10.
			int width = (int)LuaDLL.luaL_checknumber(L, 2);
			graph3D.width = width;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index width on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_height(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// As in set_width, a fractional height is truncated toward zero before it is stored.
			int height = (int)LuaDLL.luaL_checknumber(L, 2);
			graph3D.height = height;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index height on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tiles(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Graph3D graph3D = (Rome.Map.MapModel.Graph3D)obj;
			// The two-dimensional Tile array is checked by its exact Type before it replaces
			// tiles.
			Rome.Map.MapModel.Graph3D.Tile[,] tiles = (Rome.Map.MapModel.Graph3D.Tile[,])ToLua.CheckObject(L, 2, typeof(Rome.Map.MapModel.Graph3D.Tile[,]));
			graph3D.tiles = tiles;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index tiles on a nil value");
		}
	}
}
