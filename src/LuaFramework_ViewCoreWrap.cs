/*
 * Gives Lua the ViewCore operations for showing and hiding views by name, going back a scene, and
 * reading the view layers and the current scene. System.Object is its base, so no Unity component
 * members come with it. ShowView takes a variable number of arguments and forwards the extras. The
 * other methods require an exact argument count.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes ViewCore to Lua, reached through Facade.Instance.viewCore: showing and hiding views,
/// going back a scene, and the current scene and layers.
/// </summary>
public class LuaFramework_ViewCoreWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ViewCore), typeof(System.Object), null);
		L.RegFunction("ShowView", new LuaCSFunction(ShowView));
		L.RegFunction("HideView", new LuaCSFunction(HideView));
		L.RegFunction("GoBackScene", new LuaCSFunction(GoBackScene));
		L.RegFunction("GetViewLayers", new LuaCSFunction(GetViewLayers));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("currentScene", new LuaCSFunction(get_currentScene), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowView(IntPtr L)
	{
		try
		{
			// Everything after the name goes to the view as its args, for example
			// viewCore:ShowView("SceneShop", 3) gives args { 3 }.
			int count = LuaDLL.lua_gettop(L);
			LuaFramework.ViewCore obj = (LuaFramework.ViewCore)ToLua.CheckObject<LuaFramework.ViewCore>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The extras start at slot 3, and there are count - 2 of them, because self and the
			// name fill slots 1 and 2. A plain viewCore:ShowView("A") gives a count of 2, so none
			// are read.
			object[] arg1 = ToLua.ToParamsObject(L, 3, count - 2);
			obj.ShowView(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HideView(IntPtr L)
	{
		try
		{
			// Unlike ShowView, hiding takes exactly the name, with no extra arguments.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ViewCore obj = (LuaFramework.ViewCore)ToLua.CheckObject<LuaFramework.ViewCore>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.HideView(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GoBackScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ViewCore obj = (LuaFramework.ViewCore)ToLua.CheckObject<LuaFramework.ViewCore>(L, 1);
			obj.GoBackScene();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetViewLayers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ViewCore obj = (LuaFramework.ViewCore)ToLua.CheckObject<LuaFramework.ViewCore>(L, 1);
			LuaFramework.ViewLayers o = obj.GetViewLayers();
			// One value is pushed, so 1 is returned to Lua.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentScene(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewCore obj = (LuaFramework.ViewCore)o;
			// currentScene is pushed as a ViewBase, so Lua can use the ViewBase bindings on the
			// result.
			LuaFramework.ViewBase ret = obj.currentScene;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentScene on a nil value");
		}
	}
}
