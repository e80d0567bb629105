/*
 * Gives a Lua view's table the ViewBase operations it needs: registering clicks on GameObjects,
 * hiding itself, showing or hiding other views, and going back a scene. It also binds the view's
 * luaView table and args array. Method callbacks check self's type and the argument count before
 * calling ViewBase. The property accessors read self with ToObject and report a nil self with an
 * index message. luaView can be set from Lua. args has only a getter.
 */
using System;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Exposes to Lua what a Lua view's table calls on its ViewBase; Lua sets luaView when the view
/// posts "ViewBase.OnInitDone".
/// </summary>
public class LuaFramework_ViewBaseWrap
{
	public static void Register(LuaState L)
	{
		// BaseMono is given as the base so that members it binds stay reachable on a ViewBase from
		// Lua.
		L.BeginClass(typeof(LuaFramework.ViewBase), typeof(LuaFramework.BaseMono), null);
		L.RegFunction("AddLuaClick", new LuaCSFunction(AddLuaClick));
		L.RegFunction("RemoveLuaClick", new LuaCSFunction(RemoveLuaClick));
		L.RegFunction("ClearLuaClicks", new LuaCSFunction(ClearLuaClicks));
		L.RegFunction("HideSelf", new LuaCSFunction(HideSelf));
		L.RegFunction("ShowView", new LuaCSFunction(ShowView));
		L.RegFunction("HideView", new LuaCSFunction(HideView));
		L.RegFunction("GoBackScene", new LuaCSFunction(GoBackScene));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("luaView", new LuaCSFunction(get_luaView), new LuaCSFunction(set_luaView));
		L.RegVar("args", new LuaCSFunction(get_args), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddLuaClick(IntPtr L)
	{
		try
		{
			// Self is counted: view:AddLuaClick(btn) gives 2, adding a function gives 3, and
			// adding a function and a table gives 4.
			int count = LuaDLL.lua_gettop(L);

			// The optional function and table are passed only when Lua gives them: without a
			// function the click goes to the table's onClick.
			if (count == 2)
			{
				LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
				GameObject arg0 = (GameObject)ToLua.CheckObject<GameObject>(L, 2);
				obj.AddLuaClick(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
				GameObject arg0 = (GameObject)ToLua.CheckObject<GameObject>(L, 2);
				// CheckLuaFunction raises a Lua error when argument 3 has the wrong type, before
				// AddLuaClick is called.
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				obj.AddLuaClick(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
				GameObject arg0 = (GameObject)ToLua.CheckObject<GameObject>(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.AddLuaClick(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// One argument (self alone) or more than four lands here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ViewBase.AddLuaClick");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveLuaClick(IntPtr L)
	{
		try
		{
			// Removal is keyed by the GameObject alone. No function or table is taken to choose
			// which click goes.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
			GameObject arg0 = (GameObject)ToLua.CheckObject<GameObject>(L, 2);
			obj.RemoveLuaClick(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearLuaClicks(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
			obj.ClearLuaClicks();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HideSelf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
			obj.HideSelf();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
			// Only a view name is accepted, because of the count check above. Unlike ViewCore's
			// ShowView, no extra arguments reach the shown view from here, so view:ShowView("X",
			// 3) fails that check.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ShowView(arg0);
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
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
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
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)ToLua.CheckObject<LuaFramework.ViewBase>(L, 1);
			obj.GoBackScene();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaView(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)o;
			// The stored LuaTable reference is pushed back, so Lua gets the same table that was
			// set, not a copy built here.
			LuaTable ret = obj.luaView;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luaView on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_args(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)o;
			// args is pushed as one value, and without a setter Lua cannot replace it.
			object[] ret = obj.args;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index args on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaView(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewBase obj = (LuaFramework.ViewBase)o;
			// CheckLuaTable raises when argument 2 has the wrong type. Otherwise the new table
			// reference replaces the old one.
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.luaView = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luaView on a nil value");
		}
	}
}
