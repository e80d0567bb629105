/*
 * Exposes the map cell type Rome.Map.MapModel.Center to Lua scripts through the ToLua runtime, so
 * that Lua code can create cells, call their query methods and read or write their fields.
 * Register must run once on a LuaState to build the Lua class table; after that, each static
 * callback here is called with the raw Lua state pointer. A callback reads its arguments from the
 * Lua stack, calls the matching C# member, pushes any result and returns how many values it
 * pushed. Any C# exception is caught and turned into a Lua error, so no exception crosses back
 * into native Lua code.
 */
using System; using System.Collections.Generic; using LuaInterface;
public class Rome_Map_MapModel_CenterWrap
{
	public Rome_Map_MapModel_CenterWrap()
	{
	}
	
	/// <summary>
	/// Builds the Lua class table for Center. All the RegFunction and RegVar calls must sit between
	/// BeginClass and EndClass, because they fill the class that BeginClass opened; a registration
	/// placed after EndClass would not land in this class. Each Lua-visible name is bound to one
	/// static callback below, so renaming a string here changes the name that Lua scripts must use.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Center is registered with object as its base type, so on the Lua side it does not
		// inherit members from any other wrapped class; the null third argument is passed through
		// to BeginClass as given.
		L.BeginClass(typeof(Rome.Map.MapModel.Center), typeof(object), null);
		// Methods registered with RegFunction are called from Lua with colon syntax, as in
		// cell:GetRoadCount(), which puts the cell itself at stack index 1 ahead of any real
		// arguments.
		L.RegFunction("GetRoadCount", new LuaCSFunction(GetRoadCount));
		L.RegFunction("GetName", new LuaCSFunction(GetName));
		L.RegFunction("GetRect", new LuaCSFunction(GetRect));
		L.RegFunction("GetCornerPts", new LuaCSFunction(GetCornerPts));
		L.RegFunction("GetRoad", new LuaCSFunction(GetRoad));
		L.RegFunction("GetNotRoad", new LuaCSFunction(GetNotRoad));
		L.RegFunction("GetRoadNotWater", new LuaCSFunction(GetRoadNotWater));
		L.RegFunction("GetRoadNotWater2", new LuaCSFunction(GetRoadNotWater2));
		L.RegFunction("GetNotRoadNotWater", new LuaCSFunction(GetNotRoadNotWater));
		L.RegFunction("GetEdge", new LuaCSFunction(GetEdge));
		L.RegFunction("PointInside", new LuaCSFunction(PointInside));
		// Lua creates a cell with Center.New(); only the zero-argument form is accepted by the
		// callback bound here.
		L.RegFunction("New", new LuaCSFunction(_CreateRome_Map_MapModel_Center));
		// tostring(cell) in Lua is routed to the library's shared ToString helper rather than to a
		// callback in this class.
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so Lua reads cell.id through get_id and an
		// assignment such as cell.id = 5 through set_id.
		L.RegVar("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id));
		L.RegVar("point", new LuaCSFunction(get_point), new LuaCSFunction(set_point));
		L.RegVar("biome", new LuaCSFunction(get_biome), new LuaCSFunction(set_biome));
		L.RegVar("water", new LuaCSFunction(get_water), new LuaCSFunction(set_water));
		L.RegVar("ocean", new LuaCSFunction(get_ocean), new LuaCSFunction(set_ocean));
		L.RegVar("coast", new LuaCSFunction(get_coast), new LuaCSFunction(set_coast));
		L.RegVar("border", new LuaCSFunction(get_border), new LuaCSFunction(set_border));
		L.RegVar("elevation", new LuaCSFunction(get_elevation), new LuaCSFunction(set_elevation));
		L.RegVar("moisture", new LuaCSFunction(get_moisture), new LuaCSFunction(set_moisture));
		L.RegVar("neighbors", new LuaCSFunction(get_neighbors), new LuaCSFunction(set_neighbors));
		L.RegVar("edges", new LuaCSFunction(get_edges), new LuaCSFunction(set_edges));
		L.RegVar("corners", new LuaCSFunction(get_corners), new LuaCSFunction(set_corners));
		L.RegVar("lv", new LuaCSFunction(get_lv), new LuaCSFunction(set_lv));
		L.RegVar("provinceId", new LuaCSFunction(get_provinceId), new LuaCSFunction(set_provinceId));
		L.RegVar("capital", new LuaCSFunction(get_capital), new LuaCSFunction(set_capital));
		L.RegVar("bornId", new LuaCSFunction(get_bornId), new LuaCSFunction(set_bornId));
		L.RegVar("product", new LuaCSFunction(get_product), new LuaCSFunction(set_product));
		L.RegVar("name", new LuaCSFunction(get_name), new LuaCSFunction(set_name));
		L.RegVar("npc", new LuaCSFunction(get_npc), new LuaCSFunction(set_npc));
		L.RegVar("people", new LuaCSFunction(get_people), new LuaCSFunction(set_people));
		L.RegVar("buildings", new LuaCSFunction(get_buildings), new LuaCSFunction(set_buildings));
		L.RegVar("out_reservist", new LuaCSFunction(get_out_reservist), new LuaCSFunction(set_out_reservist));
		L.RegVar("max_reservist", new LuaCSFunction(get_max_reservist), new LuaCSFunction(set_max_reservist));
		L.RegVar("atk", new LuaCSFunction(get_atk), new LuaCSFunction(set_atk));
		L.RegVar("dfd", new LuaCSFunction(get_dfd), new LuaCSFunction(set_dfd));
		L.RegVar("hp", new LuaCSFunction(get_hp), new LuaCSFunction(set_hp));
		L.RegVar("market", new LuaCSFunction(get_market), new LuaCSFunction(set_market));
		L.RegVar("marketCenter", new LuaCSFunction(get_marketCenter), new LuaCSFunction(set_marketCenter));
		// The last three fields are registered with a null setter, so from Lua they can only be
		// read; no set_ callback exists for Mountain, buildingCount or roadNeighbors.
		L.RegVar("Mountain", new LuaCSFunction(get_Mountain), null);
		L.RegVar("buildingCount", new LuaCSFunction(get_buildingCount), null);
		L.RegVar("roadNeighbors", new LuaCSFunction(get_roadNeighbors), null);
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code can call under
	/// ahead-of-time compilation; every Lua-facing callback in this class carries it and must keep
	/// the LuaCSFunction signature of IntPtr in, int out.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateRome_Map_MapModel_Center(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which here equals the number of
			// arguments passed to New.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Only an empty call is supported. Center.New() gives 0 and builds a cell;
			// Center:New() passes the class table as a hidden first argument, gives 1, and takes
			// the error branch below.
			if (count == 0)
			{
				Rome.Map.MapModel.Center obj = new Rome.Map.MapModel.Center();
				// The new object is pushed onto the stack and the return value 1 tells Lua that
				// one result is waiting there.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error carrying this message when the argument count does not match
				// any constructor form, instead of returning a partial or nil result.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Rome.Map.MapModel.Center.New");
			}
		}
		catch(System.Exception e)
		{
			// Catches any exception thrown while building or pushing the object and turns it into
			// a Lua error, so the exception never unwinds through native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRoadCount(System.IntPtr L)
	{
		try
		{
			// Rejects the call unless exactly one value is on the stack: the cell itself.
			// cell:GetRoadCount(1) would give a count of 2 and fail here.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The typed check raises a Lua argument error if index 1 is nil or holds some other
			// type, so obj is a Center whenever the method call below runs.
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			int o = obj.GetRoadCount();
			// The C# int result is pushed as a Lua integer; one value is returned to the caller.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetName(System.IntPtr L)
	{
		try
		{
			// Same one-argument rule as GetRoadCount; GetName takes no parameters beyond the cell.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			System.String o = obj.GetName();
			// Hands the C# string to Lua as a Lua string. The name field further down holds an
			// int, so cell:GetName() and cell.name give different kinds of values.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRect(System.IntPtr L)
	{
		try
		{
			// Takes only the cell; the rectangle is computed by Center.GetRect.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			UnityEngine.Rect o = obj.GetRect();
			// UnityEngine.Rect is a struct, so it goes through PushValue instead of the
			// reference-type pushes used for lists and cells.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCornerPts(System.IntPtr L)
	{
		try
		{
			// Takes only the cell and returns its corner positions.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			UnityEngine.Vector2[] o = obj.GetCornerPts();
			// The Vector2 array goes through the array overload of Push, not through PushSealed as
			// the List results below do.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRoad(System.IntPtr L)
	{
		try
		{
			// The road, not-road and not-water queries below all take the cell alone, except
			// GetNotRoad, which also takes a flag.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> o = obj.GetRoad();
			// List results are pushed with PushSealed, the push used in this class for the generic
			// List types such as List of Edge and List of Center.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetNotRoad(System.IntPtr L)
	{
		try
		{
			// Two values are required: the cell and one boolean flag, as in cell:GetNotRoad(true).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			// luaL_checkboolean reads stack index 2 as the flag that is passed to GetNotRoad; what
			// the flag selects is decided inside Center.GetNotRoad.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> o = obj.GetNotRoad(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRoadNotWater(System.IntPtr L)
	{
		try
		{
			// Takes only the cell; GetRoadNotWater and GetRoadNotWater2 are two separate C#
			// methods and are bound to two separate Lua names.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> o = obj.GetRoadNotWater();
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRoadNotWater2(System.IntPtr L)
	{
		try
		{
			// Same calling rule as GetRoadNotWater: exactly one value, the cell.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> o = obj.GetRoadNotWater2();
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetNotRoadNotWater(System.IntPtr L)
	{
		try
		{
			// Takes only the cell and returns the list built by Center.GetNotRoadNotWater.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> o = obj.GetNotRoadNotWater();
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEdge(System.IntPtr L)
	{
		try
		{
			// Needs the cell plus one other cell, as in a:GetEdge(b).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
			// The second argument is type-checked as a Center too, so passing nil or a number for
			// b raises an argument error before GetEdge is called.
			Rome.Map.MapModel.Center arg0 = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 2);
			Rome.Map.MapModel.Edge o = obj.GetEdge(arg0);
			// The Edge result is pushed as an object reference; one value goes back to Lua.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PointInside(System.IntPtr L)
	{
		try
		{
			// PointInside has two call shapes, chosen by argument count: cell:PointInside(x, y)
			// gives 3 values and cell:PointInside(x, y, list) gives 4.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if(count == 3)
			{
				Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
				// luaL_checknumber returns a double that is narrowed to float, so extra precision
				// is lost; 0.1 from Lua becomes the nearest float, about 0.100000001.
				System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// With no list given, null is passed as the third parameter of Center.PointInside.
				bool o = obj.PointInside(arg0, arg1, null);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if(count == 4)
			{
				// Four values on the stack: the cell, x, y and a list of points.
				Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 1);
				System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The fourth argument must be a List of Vector2 object; CheckObject raises an
				// argument error for any other type.
				System.Collections.Generic.List<UnityEngine.Vector2> arg2 = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
				bool o = obj.PointInside(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as cell:PointInside(x) with 2 values or 5 values, raises
				// this Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Rome.Map.MapModel.Center.PointInside");
			}
		}
		catch(System.Exception e)
		{
			// Exceptions thrown inside PointInside, including the argument checks above, become
			// Lua errors here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(System.IntPtr L)
	{
		// o is declared outside the try so that the catch block can still see which object,
		// possibly null, was being indexed when the failure happened.
		object o = null;
		
		try
		{
			// Property callbacks fetch index 1 without a type check; Lua passes the object being
			// indexed there when it reads cell.id.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If index 1 holds an object of some other type, this cast throws
			// InvalidCastException; if it is nil, obj is null and reading obj.id throws
			// NullReferenceException. Both land in the catch block.
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.id;
			// id is pushed as a Lua integer and the callback returns 1 for that single value.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// The overload used here also receives o and an "attempt to index" message, giving it
			// the target object alongside the exception when it builds the Lua error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_point(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// Vector2 is a struct, so the value read here is a copy of the field; changing that
			// pushed value from Lua does not write back to cell.point unless it is assigned again
			// through set_point.
			UnityEngine.Vector2 ret = obj.point;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index point on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_biome(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// biome is pushed with the general Push overload and comes back to Lua as the Biome
			// value held by the cell.
			Rome.Map.MapModel.Biome ret = obj.biome;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index biome on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_water(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// water, ocean, coast, border, capital, market and Mountain are bool fields and are
			// pushed as Lua booleans, never as 0 or 1.
			bool ret = obj.water;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index water on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ocean(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			bool ret = obj.ocean;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ocean on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_coast(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			bool ret = obj.coast;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index coast on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_border(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			bool ret = obj.border;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index border on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_elevation(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// elevation is a float that is widened to double for lua_pushnumber; the widening is
			// exact, so no precision is lost in this direction.
			float ret = obj.elevation;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index elevation on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_moisture(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// moisture follows the same float-to-number path as elevation.
			float ret = obj.moisture;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index moisture on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_neighbors(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// neighbors hands the cell's list of adjacent Center objects to Lua through
			// PushSealed.
			System.Collections.Generic.List<Rome.Map.MapModel.Center> ret = obj.neighbors;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index neighbors on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_edges(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// edges is the cell's stored Edge list, distinct from the filtered lists returned by
			// the GetRoad family of methods.
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> ret = obj.edges;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index edges on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_corners(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// corners is the stored Corner list; GetCornerPts above returns positions as Vector2
			// values instead.
			System.Collections.Generic.List<Rome.Map.MapModel.Corner> ret = obj.corners;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index corners on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_lv(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// lv, provinceId, bornId, product, name, npc, people and the reservist, atk, dfd and
			// hp fields are all int fields pushed as Lua integers.
			int ret = obj.lv;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lv on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_provinceId(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.provinceId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index provinceId on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_capital(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			bool ret = obj.capital;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index capital on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_bornId(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.bornId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bornId on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_product(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.product;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index product on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_name(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// name is an int field here, so cell.name reads a number, while cell:GetName() returns
			// a string.
			int ret = obj.name;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_npc(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.npc;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index npc on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_people(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.people;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index people on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buildings(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// buildings is an int array pushed through the array overload of Push; the
			// buildingCount field further down is a separate int read from the cell.
			int[] ret = obj.buildings;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index buildings on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_out_reservist(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// out_reservist and max_reservist are separate int fields; nothing in this callback
			// checks one against the other.
			int ret = obj.out_reservist;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index out_reservist on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_max_reservist(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.max_reservist;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index max_reservist on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atk(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.atk;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index atk on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dfd(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.dfd;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dfd on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hp(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			int ret = obj.hp;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hp on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_market(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			bool ret = obj.market;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index market on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_marketCenter(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// marketCenter holds another Center and is pushed as an object reference; if the field
			// is null, PushObject receives null.
			Rome.Map.MapModel.Center ret = obj.marketCenter;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index marketCenter on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Mountain(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// Mountain is read-only from Lua because Register gave it no setter; this getter only
			// reads the C# value.
			bool ret = obj.Mountain;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Mountain on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_buildingCount(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// buildingCount is another read-only field from Lua; it is read directly and is not
			// computed from the buildings array here.
			int ret = obj.buildingCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index buildingCount on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_roadNeighbors(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// roadNeighbors is read-only from Lua, so Lua scripts can read this list but cannot
			// replace it with cell.roadNeighbors = list.
			System.Collections.Generic.List<Rome.Map.MapModel.Center> ret = obj.roadNeighbors;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index roadNeighbors on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(System.IntPtr L)
	{
		// Setters follow the getter pattern, but the new value is at stack index 2, and they
		// return 0 because they push nothing.
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// The Lua number is read as a double and cast to int, which truncates toward zero: 3.9
			// becomes 3 and -2.7 becomes -2. For values outside the int range, such as 3e10, C#
			// gives an unspecified result in an unchecked cast.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.id = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			// A nil cell at index 1 makes the assignment below throw; a non-number at index 2
			// makes luaL_checknumber raise first.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_point(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// ToVector2 converts the Lua value at index 2 into a Vector2 struct, which is then
			// stored in the cell's point field.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.point = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index point on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_biome(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// The value must be of type Biome; CheckObject raises an argument error for anything
			// else.
			Rome.Map.MapModel.Biome arg0 = (Rome.Map.MapModel.Biome)LuaInterface.ToLua.CheckObject(L, 2, typeof(Rome.Map.MapModel.Biome));
			obj.biome = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index biome on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_water(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// luaL_checkboolean reads index 2 as a bool, so this setter accepts true or false for
			// water.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.water = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index water on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ocean(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// ocean is set through the same boolean check as water.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ocean = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ocean on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_coast(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// coast is set through the same boolean check as water.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.coast = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index coast on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_border(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// border is set through the same boolean check as water.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.border = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index border on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_elevation(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// A double is narrowed to float, so large or finely detailed values are rounded to the
			// nearest float: 1e40 does not fit and becomes infinity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.elevation = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index elevation on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_moisture(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// moisture goes through the same double-to-float narrowing as elevation.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.moisture = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index moisture on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_neighbors(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// Only a value of the exact List of Center type passes this check; any other value
			// raises an argument error.
			System.Collections.Generic.List<Rome.Map.MapModel.Center> arg0 = (System.Collections.Generic.List<Rome.Map.MapModel.Center>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Center>));
			obj.neighbors = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index neighbors on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_edges(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// The new edges value must be a List of Edge object and is stored as the cell's edges
			// field.
			System.Collections.Generic.List<Rome.Map.MapModel.Edge> arg0 = (System.Collections.Generic.List<Rome.Map.MapModel.Edge>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Edge>));
			obj.edges = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index edges on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_corners(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// The new corners value must be a List of Corner object.
			System.Collections.Generic.List<Rome.Map.MapModel.Corner> arg0 = (System.Collections.Generic.List<Rome.Map.MapModel.Corner>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<Rome.Map.MapModel.Corner>));
			obj.corners = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index corners on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_lv(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// lv uses the same truncating number-to-int conversion as set_id.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.lv = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lv on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_provinceId(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// provinceId is truncated toward zero in the same way, so 4.5 is stored as 4.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.provinceId = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index provinceId on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_capital(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// capital is read from index 2 with the boolean check.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.capital = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index capital on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_bornId(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// bornId uses the truncating conversion described for set_id.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.bornId = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bornId on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_product(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// product uses the truncating conversion described for set_id.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.product = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index product on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_name(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// name is stored as an int, so a Lua string that cannot be read as a number raises an
			// argument error here.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.name = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_npc(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// npc uses the truncating conversion described for set_id.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.npc = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index npc on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_people(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// people uses the truncating conversion described for set_id.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.people = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index people on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_buildings(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// CheckNumberArray reads index 2 as an int array, and the result replaces the cell's
			// buildings field in one assignment.
			int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
			obj.buildings = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index buildings on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_out_reservist(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// out_reservist is written on its own; max_reservist is neither read nor checked here.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.out_reservist = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index out_reservist on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_max_reservist(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// max_reservist uses the same truncating conversion as set_id.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.max_reservist = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index max_reservist on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atk(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// atk uses the same truncating conversion as set_id.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.atk = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index atk on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dfd(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// dfd uses the same truncating conversion as set_id.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.dfd = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index dfd on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hp(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// hp is truncated to int with no range check, so 0 or negative values from Lua are
			// stored as given.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.hp = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index hp on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_market(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// market is read from index 2 with the boolean check; the related marketCenter field
			// is set through its own setter.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.market = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index market on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_marketCenter(System.IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Center obj = (Rome.Map.MapModel.Center)o;
			// The typed CheckObject call raises a Lua argument error unless index 2 holds a
			// Center, so Lua cannot set marketCenter to a value of another type.
			Rome.Map.MapModel.Center arg0 = (Rome.Map.MapModel.Center)LuaInterface.ToLua.CheckObject<Rome.Map.MapModel.Center>(L, 2);
			obj.marketCenter = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index marketCenter on a nil value");
		}
	}
}
