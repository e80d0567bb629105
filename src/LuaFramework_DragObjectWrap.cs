/*
 * Exposes the DragObject Unity component to Lua through the ToLua binding layer. Register builds a
 * Lua class table that derives from MonoBehaviour and maps each Lua-visible name to one static
 * callback here. Every callback reads its arguments from the Lua stack, where slot 1 is the
 * DragObject itself. It then forwards to the component or reads or writes its field, and returns
 * how many values it pushed back. Any C# exception is caught and turned into a Lua error instead
 * of escaping into native code.
 */
using System;
using LuaInterface;
using LuaFramework;

public class LuaFramework_DragObjectWrap
{
	public LuaFramework_DragObjectWrap()
	{
	}

	/// <summary>
	/// Must run between the LuaState's other class registrations; the BeginClass/EndClass pair
	/// brackets every RegFunction and RegVar call, so members registered outside it would not land
	/// on the DragObject table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base lets Lua code reach inherited component members
		// through this table once the base class is also registered.
		L.BeginClass(typeof(DragObject), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("OnPointerExit", OnPointerExit);
		// Backs the Lua == operator on DragObject values with UnityEngine.Object equality rather
		// than raw reference comparison.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so Lua sees these as assignable fields; the
		// Set...CallBack names are delegate fields, not methods to call with arguments.
		L.RegVar("canv", get_canv, set_canv);
		L.RegVar("SetItemSelectCallBack", get_SetItemSelectCallBack, set_SetItemSelectCallBack);
		L.RegVar("SetStartDragCallBack", get_SetStartDragCallBack, set_SetStartDragCallBack);
		L.RegVar("gameName", get_gameName, set_gameName);
		L.RegVar("invokeOnce", get_invokeOnce, set_invokeOnce);
		L.RegVar("interval", get_interval, set_interval);
		L.RegVar("SetEndPressCallBack", get_SetEndPressCallBack, set_SetEndPressCallBack);
		L.RegVar("SetStartPressCallBack", get_SetStartPressCallBack, set_SetStartPressCallBack);
		L.EndClass();
	}

	/// <summary>
	/// Lua call form is obj:SetParent(gameObject); exactly two stack values are required or
	/// CheckArgsCount raises a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragObject dragObject = (DragObject)ToLua.CheckObject<DragObject>(L, 1);
			UnityEngine.GameObject parent;
			// The type-checked fetch raises an error if slot 2 is not a GameObject, before the
			// component is touched.
			parent = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			dragObject.SetParent(parent);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lets Lua drive the drag handler by hand, e.g. obj:OnBeginDrag(eventData); the event data
	/// must be a PointerEventData or CheckObject raises an error. Returns 0 because nothing is
	/// pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragObject dragObject = (DragObject)ToLua.CheckObject<DragObject>(L, 1);
			UnityEngine.EventSystems.PointerEventData data;
			data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			dragObject.OnBeginDrag(data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-argument shape as OnBeginDrag, forwarding to the component's per-frame drag
	/// handler.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragObject dragObject = (DragObject)ToLua.CheckObject<DragObject>(L, 1);
			UnityEngine.EventSystems.PointerEventData data;
			data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			dragObject.OnDrag(data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape again, forwarding the end of a drag.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragObject dragObject = (DragObject)ToLua.CheckObject<DragObject>(L, 1);
			UnityEngine.EventSystems.PointerEventData data;
			data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			dragObject.OnEndDrag(data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards a pointer-down event; the press callbacks exposed below are the fields Lua sets to
	/// observe such events.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragObject dragObject = (DragObject)ToLua.CheckObject<DragObject>(L, 1);
			UnityEngine.EventSystems.PointerEventData data;
			data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			dragObject.OnPointerDown(data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnPointerUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragObject dragObject = (DragObject)ToLua.CheckObject<DragObject>(L, 1);
			UnityEngine.EventSystems.PointerEventData data;
			data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			dragObject.OnPointerUp(data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int OnPointerExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DragObject dragObject = (DragObject)ToLua.CheckObject<DragObject>(L, 1);
			UnityEngine.EventSystems.PointerEventData data;
			data = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			dragObject.OnPointerExit(data);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Implements the __eq metamethod registered above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes the
			// cast throw; the catch turns that into a Lua error.
			UnityEngine.Object object1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed component compares equal to null even
			// though its C# reference is still live.
			bool o = object1 == object2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter pattern: slot 1 is the instance. If it is nil, obj stays null and reading the field
	/// throws; the catch passes obj and a message naming the member to toluaL_exception.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_canv(IntPtr L)
	{
		// Declared outside the try so the catch block can pass it to toluaL_exception.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			UnityEngine.Canvas canvas = dragObject.canv;
			// Canvas is a sealed type, so the sealed push variant is used for it.
			ToLua.PushSealed(L, canvas);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index canv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SetItemSelectCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			// The delegate currently stored on the component is pushed back as-is; Lua gets
			// whatever callback was last assigned through the matching setter.
			LuaFramework.Delegates.NotifierStrVT3 setItemSelectCallBack = dragObject.SetItemSelectCallBack;
			ToLua.Push(L, setItemSelectCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetItemSelectCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SetStartDragCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			LuaFramework.Delegates.NotifierString setStartDragCallBack = dragObject.SetStartDragCallBack;
			ToLua.Push(L, setStartDragCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetStartDragCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_gameName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			string gameName = dragObject.gameName;
			// A C# string is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, gameName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_invokeOnce(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			bool invokeOnce = dragObject.invokeOnce;
			LuaDLL.lua_pushboolean(L, invokeOnce);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index invokeOnce on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_interval(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			float interval = dragObject.interval;
			// The float field is widened to double because Lua numbers are doubles; e.g. 0.2f
			// comes back as 0.20000000298023224.
			LuaDLL.lua_pushnumber(L, (double)interval);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index interval on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SetEndPressCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			LuaFramework.Delegates.NotifierString setEndPressCallBack = dragObject.SetEndPressCallBack;
			ToLua.Push(L, setEndPressCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetEndPressCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SetStartPressCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			LuaFramework.Delegates.NotifierString setStartPressCallBack = dragObject.SetStartPressCallBack;
			ToLua.Push(L, setStartPressCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetStartPressCallBack on a nil value");
		}
	}

	/// <summary>
	/// Setter pattern: slot 1 is the instance and slot 2 the new value. Returns 0 since an
	/// assignment yields nothing to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_canv(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			UnityEngine.Canvas canv;
			// A value that is not a Canvas raises an error before the field is written, so the old
			// value stays in place.
			canv = (UnityEngine.Canvas)ToLua.CheckObject(L, 2, typeof(UnityEngine.Canvas));
			dragObject.canv = canv;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index canv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SetItemSelectCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			LuaFramework.Delegates.NotifierStrVT3 setItemSelectCallBack;
			// CheckDelegate turns the Lua function in slot 2 into a NotifierStrVT3 delegate; the
			// extra cast through object only matches the generic return to the field type.
			setItemSelectCallBack = (LuaFramework.Delegates.NotifierStrVT3)(object)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierStrVT3>(L, 2);
			dragObject.SetItemSelectCallBack = setItemSelectCallBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetItemSelectCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SetStartDragCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			LuaFramework.Delegates.NotifierString setStartDragCallBack;
			setStartDragCallBack = (LuaFramework.Delegates.NotifierString)(object)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierString>(L, 2);
			dragObject.SetStartDragCallBack = setStartDragCallBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetStartDragCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_gameName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			// CheckString raises an error unless slot 2 can be read as a string.
			string gameName = ToLua.CheckString(L, 2);
			dragObject.gameName = gameName;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_invokeOnce(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			// Requires a Lua boolean in slot 2.
			bool invokeOnce = LuaDLL.luaL_checkboolean(L, 2);
			dragObject.invokeOnce = invokeOnce;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index invokeOnce on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_interval(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			float interval;
			// The Lua double is narrowed to float, so precision beyond float is lost; e.g. setting
			// 0.1 and reading it back gives 0.10000000149011612.
			interval = (float)LuaDLL.luaL_checknumber(L, 2);
			dragObject.interval = interval;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index interval on a nil value");
		}
	}

	/// <summary>
	/// Same delegate conversion as the other callback setters, using the NotifierString type shared
	/// by the drag and press callbacks.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SetEndPressCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			LuaFramework.Delegates.NotifierString setEndPressCallBack;
			setEndPressCallBack = (LuaFramework.Delegates.NotifierString)(object)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierString>(L, 2);
			dragObject.SetEndPressCallBack = setEndPressCallBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetEndPressCallBack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SetStartPressCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			DragObject dragObject = (DragObject)obj;
			LuaFramework.Delegates.NotifierString setStartPressCallBack;
			setStartPressCallBack = (LuaFramework.Delegates.NotifierString)(object)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierString>(L, 2);
			dragObject.SetStartPressCallBack = setStartPressCallBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetStartPressCallBack on a nil value");
		}
	}
}
