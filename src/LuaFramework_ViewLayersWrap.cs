/*
 * Exposes LuaFramework.ViewLayers to Lua through ToLua, so Lua scripts can call its layer methods,
 * read its layer-number constants and get or set its root, rootTrans and canvasScale members.
 * Register builds the Lua class table and binds each name to a static wrapper here. Each wrapper
 * reads its arguments from the Lua stack, with the ViewLayers object at index 1, and checks their
 * count and types. It then calls the matching C# member, pushes any result and returns how many
 * values it pushed. Exceptions are caught and handed to LuaDLL.toluaL_exception, so C# failures
 * surface as Lua errors rather than escaping into native code.
 */
using System;
using LuaInterface;

public class LuaFramework_ViewLayersWrap
{
	public LuaFramework_ViewLayersWrap()
	{
	}

	/// <summary>
	/// Every RegFunction, RegConstant and RegVar call attaches to the class opened by BeginClass,
	/// so they must stay between BeginClass and EndClass; the base type given is plain object.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ViewLayers), typeof(object), null);
		L.RegFunction("Dispose", new LuaCSFunction(LuaFramework_ViewLayersWrap.Dispose));
		L.RegFunction("Reset", new LuaCSFunction(LuaFramework_ViewLayersWrap.Reset));
		L.RegFunction("GetLayer", new LuaCSFunction(LuaFramework_ViewLayersWrap.GetLayer));
		L.RegFunction("SetLayerVisible", new LuaCSFunction(LuaFramework_ViewLayersWrap.SetLayerVisible));
		L.RegFunction("SetLayerActive", new LuaCSFunction(LuaFramework_ViewLayersWrap.SetLayerActive));
		L.RegFunction("AddChild", new LuaCSFunction(LuaFramework_ViewLayersWrap.AddChild));
		L.RegFunction("InLayer", new LuaCSFunction(LuaFramework_ViewLayersWrap.InLayer));
		L.RegFunction("IsTop", new LuaCSFunction(LuaFramework_ViewLayersWrap.IsTop));
		L.RegFunction("SwapChild", new LuaCSFunction(LuaFramework_ViewLayersWrap.SwapChild));
		L.RegFunction("TopChild", new LuaCSFunction(LuaFramework_ViewLayersWrap.TopChild));
		// Binding __tostring to ToLua.op_ToString lets Lua's tostring on a ViewLayers value
		// produce a string for the C# object.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Layer numbers are registered as Lua numbers (doubles) from 0 through 10. When Lua passes
		// one back, the wrappers cast it to int; for example, LayerAlert arrives as 5.0 and
		// becomes layer 5.
		L.RegConstant("LayerScene", 0.0);
		L.RegConstant("LayerPanel0", 1.0);
		L.RegConstant("LayerPanel1", 2.0);
		L.RegConstant("LayerPlayer", 3.0);
		L.RegConstant("LayerPanelPlayer", 4.0);
		L.RegConstant("LayerAlert", 5.0);
		L.RegConstant("LayerGuide", 6.0);
		L.RegConstant("LayerTips", 7.0);
		L.RegConstant("LayerNotice", 8.0);
		L.RegConstant("LayerBusyness", 9.0);
		L.RegConstant("LayerTop", 10.0);
		L.RegVar("root", new LuaCSFunction(LuaFramework_ViewLayersWrap.get_root), new LuaCSFunction(LuaFramework_ViewLayersWrap.set_root));
		L.RegVar("rootTrans", new LuaCSFunction(LuaFramework_ViewLayersWrap.get_rootTrans), new LuaCSFunction(LuaFramework_ViewLayersWrap.set_rootTrans));
		// The setter is null, so canvasScale is read-only from Lua.
		L.RegVar("canvasScale", new LuaCSFunction(LuaFramework_ViewLayersWrap.get_canvasScale), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			// The count includes the object itself, because a Lua method call such as
			// obj:Dispose() passes obj as argument 1.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			viewLayers.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			viewLayers.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			// luaL_checknumber returns a double, and the int cast truncates toward zero, so 2.7
			// becomes layer 2.
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.ViewLayer layer = viewLayers.GetLayer(type);
			// The layer is pushed through the UnityEngine.Object overload, and returning 1 tells
			// Lua there is one result.
			ToLua.Push(L, (UnityEngine.Object)layer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLayerVisible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			// The third argument must be a Lua boolean; luaL_checkboolean raises an error
			// otherwise.
			bool visible = LuaDLL.luaL_checkboolean(L, 3);
			viewLayers.SetLayerVisible(type, visible);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLayerActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			int type = (int)LuaDLL.luaL_checknumber(L, 2);
			bool active = LuaDLL.luaL_checkboolean(L, 3);
			viewLayers.SetLayerActive(type, active);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddChild(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument including self, and that count picks the overload:
			// 3 means AddChild(obj, layer) and 4 means AddChild(obj, layer, alpha).
			int count = LuaDLL.lua_gettop(L);
			if (count == 3)
			{
				LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
				UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				int layer = (int)LuaDLL.luaL_checknumber(L, 3);
				viewLayers.AddChild(obj, layer);
				return 0;
			}
			else
			{
				if (count == 4)
				{
					LuaFramework.ViewLayers viewLayers2 = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
					UnityEngine.GameObject obj2 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
					int layer2 = (int)LuaDLL.luaL_checknumber(L, 3);
					// The alpha value is narrowed from double to float before the call.
					float alpha = (float)LuaDLL.luaL_checknumber(L, 4);
					viewLayers2.AddChild(obj2, layer2, alpha);
					return 0;
				}
				else
				{
					// Any other argument count, including a call with no object or game object,
					// raises this Lua error.
					return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ViewLayers.AddChild");
				}
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			int layer = (int)LuaDLL.luaL_checknumber(L, 3);
			bool b = viewLayers.InLayer(obj, layer);
			// The bool result is pushed as a Lua boolean, and returning 1 makes it the call's
			// single result.
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			int layer = (int)LuaDLL.luaL_checknumber(L, 3);
			bool b = viewLayers.IsTop(obj, layer);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SwapChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			// Both game objects are type-checked before SwapChild runs, so a wrong argument fails
			// before any change is made.
			UnityEngine.GameObject go2 = (UnityEngine.GameObject)ToLua.CheckObject(L, 3, typeof(UnityEngine.GameObject));
			viewLayers.SwapChild(go, go2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TopChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)ToLua.CheckObject<LuaFramework.ViewLayers>(L, 1);
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			viewLayers.TopChild(go);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_root(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever was read, possibly null, to
		// toluaL_exception together with the nil-index message.
		object o = null;
		try
		{
			// Unlike CheckObject, ToObject does no type check. A wrong type fails at the cast
			// below. A nil self casts to null and then fails on the member access, and both are
			// caught.
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)o;
			UnityEngine.Canvas root = viewLayers.root;
			// Canvas is pushed through PushSealed, the generic push for a sealed type.
			ToLua.PushSealed<UnityEngine.Canvas>(L, root);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index root on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rootTrans(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)o;
			UnityEngine.Transform rootTrans = viewLayers.rootTrans;
			ToLua.Push(L, (UnityEngine.Object)rootTrans);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rootTrans on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_canvasScale(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)o;
			UnityEngine.Vector3 canvasScale = viewLayers.canvasScale;
			// The Vector3 is pushed as a value, so changing it in Lua does not write back to
			// canvasScale.
			ToLua.Push(L, canvasScale);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index canvasScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_root(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)o;
			// The new value must be a Canvas; CheckObject raises an error for any other type
			// before the field is assigned.
			UnityEngine.Canvas root = (UnityEngine.Canvas)ToLua.CheckObject(L, 2, typeof(UnityEngine.Canvas));
			viewLayers.root = root;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index root on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rootTrans(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewLayers viewLayers = (LuaFramework.ViewLayers)o;
			// The generic CheckObject overload checks that the new value is a Transform.
			UnityEngine.Transform rootTrans = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			viewLayers.rootTrans = rootTrans;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rootTrans on a nil value");
		}
	}
}
