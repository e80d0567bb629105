/*
 * Exposes Rome.Map.MapModel.Corner to Lua through ToLua. Register declares the class, a
 * constructor with no arguments, a string conversion, and one getter and setter for each of its
 * fifteen public fields. Every accessor is a static callback that takes the Corner from Lua stack
 * slot 1 and casts it. A getter then pushes the field and returns 1, the number of results; a
 * setter stores slot 2 into the field and returns 0. Any exception, including one from a nil or
 * wrongly typed object, is turned into a Lua error through toluaL_exception.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds no state: every member is static and works only on the Lua stack it is handed.
/// </summary>
public class Rome_Map_MapModel_CornerWrap
{
	/// <summary>
	/// The RegFunction and RegVar calls attach to the class opened by BeginClass, so they must stay
	/// between it and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The base type is object, which matches Corner's declaration with no explicit base class.
		L.BeginClass(typeof(Rome.Map.MapModel.Corner), typeof(object), null);
		// New maps to _CreateRome_Map_MapModel_Corner, which accepts only an empty argument list.
		L.RegFunction("New", _CreateRome_Map_MapModel_Corner);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each field gets a getter and setter pair. A field added to Corner stays invisible to Lua
		// until it has its own RegVar line here and both of its callbacks.
		L.RegVar("id", get_id, set_id);
		L.RegVar("point", get_point, set_point);
		L.RegVar("ocean", get_ocean, set_ocean);
		L.RegVar("water", get_water, set_water);
		L.RegVar("coast", get_coast, set_coast);
		L.RegVar("border", get_border, set_border);
		L.RegVar("elevation", get_elevation, set_elevation);
		L.RegVar("moisture", get_moisture, set_moisture);
		L.RegVar("touches", get_touches, set_touches);
		L.RegVar("protrudes", get_protrudes, set_protrudes);
		L.RegVar("adjacent", get_adjacent, set_adjacent);
		L.RegVar("river", get_river, set_river);
		L.RegVar("downslope", get_downslope, set_downslope);
		L.RegVar("watershed", get_watershed, set_watershed);
		L.RegVar("watershed_size", get_watershed_size, set_watershed_size);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction invoked from native Lua, which is why each
	/// of these callbacks is static.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRome_Map_MapModel_Corner(IntPtr L)
	{
		try
		{
			// Constructor arguments sit on the stack, so the stack top is the argument count:
			// Corner.New() gives 0 and Corner.New(x) gives 1.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Rome.Map.MapModel.Corner obj = new Rome.Map.MapModel.Corner();
				ToLua.PushObject(L, obj);
				return 1;
			}

			// Any argument count other than zero raises a Lua error naming the constructor.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Rome.Map.MapModel.Corner.New");
		}
		catch (Exception e)
		{
			// An exception from construction or pushing becomes a Lua error instead of escaping
			// the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		// Declared outside the try so the catch can hand it to toluaL_exception. It stays null if
		// ToObject throws, and it is null when slot 1 held nil, which is the case the nil-index
		// message describes.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A value in slot 1 that is not a Corner makes this cast throw InvalidCastException. A
			// nil gives a null obj, and the field read below then throws NullReferenceException;
			// both end in the catch.
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// Returning 1 tells Lua that one value, the pushed id, is the result.
			LuaDLL.lua_pushinteger(L, obj.id);
			return 1;
		}
		catch (Exception e)
		{
			// Each accessor repeats this handler with its own field name in the message.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_point(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// Vector2 is a struct, so obj.point is read as a copy; the corner's position is
			// changed through set_point.
			ToLua.Push(L, obj.point);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index point on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ocean(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			LuaDLL.lua_pushboolean(L, obj.ocean);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ocean on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_water(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			LuaDLL.lua_pushboolean(L, obj.water);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index water on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coast(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			LuaDLL.lua_pushboolean(L, obj.coast);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coast on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_border(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			LuaDLL.lua_pushboolean(L, obj.border);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index border on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_elevation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// The float elevation widens to a double Lua number without loss.
			LuaDLL.lua_pushnumber(L, obj.elevation);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index elevation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moisture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			LuaDLL.lua_pushnumber(L, obj.moisture);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moisture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touches(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// The list is pushed with its exact generic type List<Center>, the same type
			// set_touches expects back.
			ToLua.PushSealed<List<Rome.Map.MapModel.Center>>(L, obj.touches);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touches on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_protrudes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			ToLua.PushSealed<List<Rome.Map.MapModel.Edge>>(L, obj.protrudes);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index protrudes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_adjacent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			ToLua.PushSealed<List<Rome.Map.MapModel.Corner>>(L, obj.adjacent);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index adjacent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_river(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			LuaDLL.lua_pushinteger(L, obj.river);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index river on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_downslope(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// downslope holds another Corner and is pushed with PushObject, like the constructor's
			// result.
			ToLua.PushObject(L, obj.downslope);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index downslope on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_watershed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			ToLua.PushObject(L, obj.watershed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index watershed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_watershed_size(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			LuaDLL.lua_pushinteger(L, obj.watershed_size);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index watershed_size on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// luaL_checknumber raises a Lua error if slot 2 is not a number. The cast then
			// truncates toward zero, so 3.7 stores 3 and -2.5 stores -2.
			obj.id = (int)LuaDLL.luaL_checknumber(L, 2);
			// Setters push nothing, so they report 0 results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_point(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// ToVector2 reads slot 2 and replaces the whole point, both coordinates at once.
			obj.point = ToLua.ToVector2(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index point on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ocean(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// The new flag comes from slot 2; slot 1 is the Corner being assigned to, as in every
			// setter.
			obj.ocean = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ocean on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_water(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			obj.water = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index water on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_coast(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			obj.coast = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index coast on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_border(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			obj.border = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index border on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_elevation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// The Lua double narrows to float, so 0.1 is stored as about 0.100000001, and
			// get_elevation returns that widened value rather than exactly 0.1.
			obj.elevation = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index elevation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moisture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			obj.moisture = (float)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moisture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_touches(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// CheckObject is given List<Center> as the expected type of slot 2, and its result is
			// cast to that type. A value that is not such a list therefore ends in an error
			// instead of being stored.
			obj.touches = (List<Rome.Map.MapModel.Center>)ToLua.CheckObject(L, 2, typeof(List<Rome.Map.MapModel.Center>));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touches on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_protrudes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			obj.protrudes = (List<Rome.Map.MapModel.Edge>)ToLua.CheckObject(L, 2, typeof(List<Rome.Map.MapModel.Edge>));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index protrudes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_adjacent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			obj.adjacent = (List<Rome.Map.MapModel.Corner>)ToLua.CheckObject(L, 2, typeof(List<Rome.Map.MapModel.Corner>));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index adjacent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_river(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// River volume is truncated the same way as in set_id: 2.9 from Lua becomes 2.
			obj.river = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index river on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_downslope(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// The generic CheckObject<Corner> expects another Corner in slot 2.
			obj.downslope = (Rome.Map.MapModel.Corner)ToLua.CheckObject<Rome.Map.MapModel.Corner>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index downslope on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_watershed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// watershed is set the same way as downslope, from a Corner in slot 2.
			obj.watershed = (Rome.Map.MapModel.Corner)ToLua.CheckObject<Rome.Map.MapModel.Corner>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index watershed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_watershed_size(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.MapModel.Corner obj = (Rome.Map.MapModel.Corner)o;
			// The number is truncated toward zero as in set_id, so 10.5 becomes 10.
			obj.watershed_size = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index watershed_size on a nil value");
		}
	}
}
