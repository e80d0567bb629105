/*
 * Exposes the Map3DCreator component to Lua scripts. Register declares it as a MonoBehaviour
 * subclass and binds two methods, an equality metamethod, a string metamethod and seven read-write
 * fields to static callbacks. Each callback reads its arguments from the Lua stack by position,
 * with the target instance at index 1, then calls into the component and pushes any result. It
 * returns how many values it pushed. Register has to run on a LuaState before Lua code can reach
 * these members, and each callback turns a caught exception into a Lua error.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class Rome_Map_View_Map3DCreatorWrap
{
	/// <summary>
	/// Registration has to happen between BeginClass and EndClass so that every function and
	/// variable is attached to the class table opened by BeginClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type lets Lua look up inherited members on the parent
		// class table when they are not found here.
		L.BeginClass(typeof(Rome.Map.View.Map3DCreator), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("LoadTexture", LoadTexture);
		L.RegFunction("Create", Create);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so assigning the field from Lua goes through
		// the matching set_ callback.
		L.RegVar("progress", get_progress, set_progress);
		L.RegVar("complete", get_complete, set_complete);
		L.RegVar("completeLazy", get_completeLazy, set_completeLazy);
		L.RegVar("graph3D", get_graph3D, set_graph3D);
		L.RegVar("buildings", get_buildings, set_buildings);
		L.RegVar("centerObjectAniList", get_centerObjectAniList, set_centerObjectAniList);
		L.RegVar("skyObjectAniList", get_skyObjectAniList, set_skyObjectAniList);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback, which is needed on ahead-of-time
	/// platforms where managed delegates passed to native Lua must be static and annotated.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadTexture(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the instance and the texture name. Any other
			// count raises an error before the instance is touched.
			ToLua.CheckArgsCount(L, 2);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)ToLua.CheckObject<Rome.Map.View.Map3DCreator>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// A null texture from the component is still pushed, so Lua receives one result either
			// way.
			UnityEngine.Texture o = obj.LoadTexture(arg0);
			ToLua.Push(L, o);
			// The return value tells Lua how many results sit on the stack, here the single
			// texture.
			return 1;
		}
		catch(Exception e)
		{
			// Returning through toluaL_exception raises the exception as a Lua error, so a failure
			// shows up in the calling script and does not unwind through native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			// Create takes a parent Transform and a Graph3D after the instance. It pushes nothing
			// and returns 0, so the Lua call yields no values.
			ToLua.CheckArgsCount(L, 3);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)ToLua.CheckObject<Rome.Map.View.Map3DCreator>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			Rome.Map.MapModel.Graph3D arg1 = (Rome.Map.MapModel.Graph3D)ToLua.CheckObject<Rome.Map.MapModel.Graph3D>(L, 3);
			obj.Create(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so an argument that is not a UnityEngine.Object fails
			// at the cast and reaches the catch block.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity overloads == for UnityEngine.Object, so a destroyed object compares equal to
			// nil here even though its C# reference is not null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_progress(IntPtr L)
	{
		// o is declared outside the try block so the catch block can pass it on; a null o marks
		// that the receiver itself was nil.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A nil receiver casts to null and fails on the field access below. The catch block
			// then reports it with the nil-index message.
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			// The delegate is pushed as is, so Lua gets whatever callback is currently stored,
			// including one assigned from Lua through set_progress.
			LuaFramework.Delegates.NotifierIntInt ret = obj.progress;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index progress on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_complete(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			LuaFramework.Delegates.Notifier ret = obj.complete;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index complete on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_completeLazy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			LuaFramework.Delegates.Notifier ret = obj.completeLazy;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index completeLazy on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_graph3D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			Rome.Map.MapModel.Graph3D ret = obj.graph3D;
			// Graph3D is pushed as a plain object reference. Lua and C# therefore share one
			// instance, and changes made from Lua are visible to the component.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graph3D on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_buildings(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			UnityEngine.GameObject[] ret = obj.buildings;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index buildings on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_centerObjectAniList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			List<Rome.Map.View.CenterObjectAni> ret = obj.centerObjectAniList;
			// Lua receives the list itself, not a copy, so adding or removing entries from Lua
			// changes the component's list.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index centerObjectAniList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_skyObjectAniList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			List<Rome.Map.View.SkyObjectAni> ret = obj.skyObjectAniList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skyObjectAniList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_progress(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			// CheckDelegate turns the Lua function at index 2 into a NotifierIntInt, and it errors
			// if the value cannot be converted to that delegate type.
			LuaFramework.Delegates.NotifierIntInt arg0 = (LuaFramework.Delegates.NotifierIntInt)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierIntInt>(L, 2);
			obj.progress = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index progress on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_complete(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			// The same Notifier conversion is used for complete and completeLazy, so one Lua
			// function can be stored in either slot.
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			obj.complete = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index complete on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_completeLazy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			obj.completeLazy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index completeLazy on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_graph3D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			Rome.Map.MapModel.Graph3D arg0 = (Rome.Map.MapModel.Graph3D)ToLua.CheckObject<Rome.Map.MapModel.Graph3D>(L, 2);
			obj.graph3D = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graph3D on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_buildings(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			// CheckObjectArray builds a GameObject array from the Lua value at index 2. The field
			// is replaced as a whole rather than updated element by element.
			UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
			obj.buildings = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index buildings on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_centerObjectAniList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			// CheckObject with an explicit type requires the value to already be a List of
			// CenterObjectAni; a Lua table of items is not accepted here.
			List<Rome.Map.View.CenterObjectAni> arg0 = (List<Rome.Map.View.CenterObjectAni>)ToLua.CheckObject(L, 2, typeof(List<Rome.Map.View.CenterObjectAni>));
			obj.centerObjectAniList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index centerObjectAniList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_skyObjectAniList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Rome.Map.View.Map3DCreator obj = (Rome.Map.View.Map3DCreator)o;
			// As with the center list, the new list replaces the stored reference, so a list held
			// by Lua stays shared with the component afterwards.
			List<Rome.Map.View.SkyObjectAni> arg0 = (List<Rome.Map.View.SkyObjectAni>)ToLua.CheckObject(L, 2, typeof(List<Rome.Map.View.SkyObjectAni>));
			obj.skyObjectAniList = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skyObjectAniList on a nil value");
		}
	}
}
