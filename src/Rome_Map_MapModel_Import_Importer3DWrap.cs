/*
 * Exposes Importer3D to Lua through ToLua. Register declares the class under MonoBehaviour and
 * binds two methods, equality, tostring and three read-write fields to static callbacks. Each
 * callback reads its arguments from the Lua stack, with the instance at index 1, calls the C#
 * member, pushes any result and returns how many values it pushed. Exceptions are caught and
 * turned into Lua errors so they do not cross into native code.
 */
using System;
using LuaInterface;
using LuaFramework;
using Rome.Map.MapModel;
using Rome.Map.MapModel.Import;
using UnityEngine;
using UnityEngine.EventSystems;

public class Rome_Map_MapModel_Import_Importer3DWrap
{
	public Rome_Map_MapModel_Import_Importer3DWrap()
	{
	}
	
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Importer3D), typeof(UnityEngine.MonoBehaviour), null);

		L.RegFunction("StartImport", StartImport);
		L.RegFunction("StartDecode", StartDecode);
		
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);  

		// Each field gets a getter and setter pair: a Lua read calls the get_ callback, and an
		// assignment calls the set_ callback.
		L.RegVar("progress", get_progress, set_progress);
		L.RegVar("complete", get_complete, set_complete);
		L.RegVar("graph3D", get_graph3D, set_graph3D);

		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartImport(IntPtr L)
	{
		try
		{
			// Exactly two values are required, the Importer3D at index 1 and the number at index
			// 2. The C# cast truncates toward zero, so 3.7 becomes 3.
			ToLua.CheckArgsCount(L, 2);
			Importer3D obj = (Importer3D)ToLua.CheckObject<Importer3D>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StartImport(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartDecode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Importer3D obj = (Importer3D)ToLua.CheckObject<Importer3D>(L, 1);
			UnityEngine.TextAsset[] arg0 = ToLua.CheckObjectArray<UnityEngine.TextAsset>(L, 2);
			// The enumerator goes back to Lua as a single result. This wrapper does not step
			// through it, so the caller decides how it is driven.
			System.Collections.IEnumerator o = obj.StartDecode(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of a checked read so that nil can be compared. The
			// UnityEngine.Object operator also reports a destroyed object as equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_progress(IntPtr L)
	{
		object o = null;
		
		try
		{
			// Self is read unchecked, so a nil self makes the field access throw. The catch then
			// passes the object with a nil-index message that names the field.
			o = ToLua.ToObject(L, 1);
			Importer3D obj = (Importer3D)o;
			LuaFramework.Delegates.NotifierIntInt ret = obj.progress;
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index progress on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_complete(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Importer3D obj = (Importer3D)o;
			LuaFramework.Delegates.Notifier ret = obj.complete;
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index complete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_graph3D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Importer3D obj = (Importer3D)o;
			Graph3D ret = obj.graph3D;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graph3D on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_progress(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Importer3D obj = (Importer3D)o;
			// The second argument is converted to the NotifierIntInt delegate type, so a Lua
			// function can be stored as the progress callback. Setters push nothing and return 0.
			LuaFramework.Delegates.NotifierIntInt arg0 = (LuaFramework.Delegates.NotifierIntInt)(object)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierIntInt>(L, 2);
			obj.progress = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index progress on a nil value");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_complete(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Importer3D obj = (Importer3D)o;
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)(object)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			obj.complete = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index complete on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_graph3D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Importer3D obj = (Importer3D)o;
			// A value that is not a Graph3D fails this check and reaches Lua as an error through
			// the catch.
			Graph3D arg0 = (Graph3D)ToLua.CheckObject<Graph3D>(L, 2);
			obj.graph3D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graph3D on a nil value");
		}
	}
}
