/*
 * Exposes the ScrollViewWithBar component to Lua scripts through the tolua binding layer. Register
 * builds the class table, mapping each Lua-visible method, constant and field name to a static
 * callback in this class. Each callback reads its arguments from the Lua stack, with slot 1
 * holding the component itself. It then calls or reads the C# member, pushes any result, and
 * returns how many values it pushed. Exceptions are turned into Lua errors by toluaL_exception
 * rather than escaping into native code. Lua can only reach these members after Register has run
 * on the state.
 */
using LuaFramework;
using LuaInterface;
using System;

/// <summary>
/// Static-only binding class: it holds no state of its own, and every callback works purely on the
/// Lua stack it is handed.
/// </summary>
public class ScrollViewWithBarWrap
{
	/// <summary>
	/// Entries are only added to the class table between BeginClass and EndClass, so every
	/// registration must stay inside that pair. MonoBehaviour is named as the base type of the
	/// class being registered.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ScrollViewWithBar), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("InitList", new LuaCSFunction(ScrollViewWithBarWrap.InitList));
		L.RegFunction("SelectGrid", new LuaCSFunction(ScrollViewWithBarWrap.SelectGrid));
		L.RegFunction("OnClickItem", new LuaCSFunction(ScrollViewWithBarWrap.OnClickItem));
		L.RegFunction("ResetList", new LuaCSFunction(ScrollViewWithBarWrap.ResetList));
		L.RegFunction("__eq", new LuaCSFunction(ScrollViewWithBarWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// The constants are stored as doubles widened from floats, which is why they read
		// 0.15000000596046448 rather than 0.15; for example 0.15f widened to double gives exactly
		// that value, and Lua sees the widened number.
		L.RegConstant("ITEM_MOVE_TIME", 0.15000000596046448);
		L.RegConstant("TOOLBAR_SHOW_TIME", 0.30000001192092896);
		// Each RegVar pairs a getter and a setter, so reading list.SetItemCallBack in Lua runs
		// get_SetItemCallBack and assigning to it runs set_SetItemCallBack.
		L.RegVar("SetItemCallBack", new LuaCSFunction(ScrollViewWithBarWrap.get_SetItemCallBack), new LuaCSFunction(ScrollViewWithBarWrap.set_SetItemCallBack));
		L.RegVar("SetGridClickBack", new LuaCSFunction(ScrollViewWithBarWrap.get_SetGridClickBack), new LuaCSFunction(ScrollViewWithBarWrap.set_SetGridClickBack));
		L.RegVar("scrollView", new LuaCSFunction(ScrollViewWithBarWrap.get_scrollView), new LuaCSFunction(ScrollViewWithBarWrap.set_scrollView));
		L.RegVar("scrollRect", new LuaCSFunction(ScrollViewWithBarWrap.get_scrollRect), new LuaCSFunction(ScrollViewWithBarWrap.set_scrollRect));
		L.RegVar("selectIcon", new LuaCSFunction(ScrollViewWithBarWrap.get_selectIcon), new LuaCSFunction(ScrollViewWithBarWrap.set_selectIcon));
		L.RegVar("toolbar", new LuaCSFunction(ScrollViewWithBarWrap.get_toolbar), new LuaCSFunction(ScrollViewWithBarWrap.set_toolbar));
		L.RegVar("itemGO", new LuaCSFunction(ScrollViewWithBarWrap.get_itemGO), new LuaCSFunction(ScrollViewWithBarWrap.set_itemGO));
		L.RegVar("oneLineItemNum", new LuaCSFunction(ScrollViewWithBarWrap.get_oneLineItemNum), new LuaCSFunction(ScrollViewWithBarWrap.set_oneLineItemNum));
		L.RegVar("initialItemNum", new LuaCSFunction(ScrollViewWithBarWrap.get_initialItemNum), new LuaCSFunction(ScrollViewWithBarWrap.set_initialItemNum));
		L.RegVar("oneLineHeight", new LuaCSFunction(ScrollViewWithBarWrap.get_oneLineHeight), new LuaCSFunction(ScrollViewWithBarWrap.set_oneLineHeight));
		L.RegVar("toolBarHeight", new LuaCSFunction(ScrollViewWithBarWrap.get_toolBarHeight), new LuaCSFunction(ScrollViewWithBarWrap.set_toolBarHeight));
		L.RegVar("visibleHeight", new LuaCSFunction(ScrollViewWithBarWrap.get_visibleHeight), new LuaCSFunction(ScrollViewWithBarWrap.set_visibleHeight));
		L.RegVar("itemHeightSpace", new LuaCSFunction(ScrollViewWithBarWrap.get_itemHeightSpace), new LuaCSFunction(ScrollViewWithBarWrap.set_itemHeightSpace));
		L.RegVar("moveToolBar", new LuaCSFunction(ScrollViewWithBarWrap.get_moveToolBar), new LuaCSFunction(ScrollViewWithBarWrap.set_moveToolBar));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
	/// function pointer under ahead-of-time compilation; every callback here carries it for that
	/// reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitList(IntPtr L)
	{
		try
		{
			// The count includes the component in slot 1, so Lua must call list:InitList(n) with
			// exactly one extra argument or an error is raised.
			ToLua.CheckArgsCount(L, 2);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)ToLua.CheckObject<ScrollViewWithBar>(L, 1);
			// luaL_checknumber returns a double and the cast truncates toward zero, so a Lua value
			// of 3.9 becomes 3 before InitList sees it.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			scrollViewWithBar.InitList(num);
			// Returning 0 tells Lua that no values were pushed as results.
			return 0;
		}
		catch (Exception e)
		{
			// No object or message is passed here because the receiver was already type-checked by
			// CheckObject, so any failure is reported as the raw exception.
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelectGrid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)ToLua.CheckObject<ScrollViewWithBar>(L, 1);
			// ToVarObject performs no type check, so any Lua value, including nil, tables or
			// numbers, is converted and handed straight to SelectGrid.
			object item = ToLua.ToVarObject(L, 2);
			scrollViewWithBar.SelectGrid(item);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnClickItem(IntPtr L)
	{
		try
		{
			// Three slots are required: the component plus two numbers, each truncated to int like
			// the other numeric arguments.
			ToLua.CheckArgsCount(L, 3);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)ToLua.CheckObject<ScrollViewWithBar>(L, 1);
			int item = (int)LuaDLL.luaL_checknumber(L, 2);
			int item2 = (int)LuaDLL.luaL_checknumber(L, 3);
			scrollViewWithBar.OnClickItem(item, item2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetList(IntPtr L)
	{
		try
		{
			// ResetList is overloaded by argument count, self included, and the count selects the
			// branch. For example, list:ResetList(10) gives a count of 2 and calls ResetList(10,
			// false), while list:ResetList(10, true) gives 3 and passes the Lua boolean through.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)ToLua.CheckObject<ScrollViewWithBar>(L, 1);
				int item = (int)LuaDLL.luaL_checknumber(L, 2);
				// The two-argument form fixes the second parameter to false, so Lua callers who
				// omit it get that behaviour.
				scrollViewWithBar.ResetList(item, false);
				return 0;
			}
			else if (count == 3)
			{
				ScrollViewWithBar scrollViewWithBar2 = (ScrollViewWithBar)ToLua.CheckObject<ScrollViewWithBar>(L, 1);
				int num2 = (int)LuaDLL.luaL_checknumber(L, 2);
				// luaL_checkboolean makes the third argument be checked as a boolean rather than
				// accepted as any truthy value.
				bool flag = LuaDLL.luaL_checkboolean(L, 3);
				scrollViewWithBar2.ResetList(num2, flag);
				return 0;
			}
			else
			{
				// Any other count, such as calling with no numeric argument, ends in this Lua
				// error and does not fall through to either overload.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ScrollViewWithBar.ResetList");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are taken with ToObject and no type check and cast to
			// UnityEngine.Object. The comparison therefore uses Unity's overloaded ==, under which
			// a destroyed object compares equal to null.
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = left == right;
			// The single boolean pushed here is the result Lua receives from the __eq metamethod,
			// hence the return of 1.
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SetItemCallBack(IntPtr L)
	{
		// obj is declared outside the try so the catch block can hand it to toluaL_exception,
		// which uses it together with the message to report a nil receiver.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 is nil, obj is null and this cast still succeeds. The member access on the
			// next line then throws, and the catch reports it with the "attempt to index ... on a
			// nil value" message.
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			Delegates.NotifierGOInt setItemCallBack = scrollViewWithBar.SetItemCallBack;
			// The delegate stored on the component is pushed as-is; the same pattern of read,
			// cast, fetch, push and return 1 repeats in every getter below.
			ToLua.Push(L, setItemCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetItemCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SetGridClickBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			Delegates.NotifierIntInt setGridClickBack = scrollViewWithBar.SetGridClickBack;
			ToLua.Push(L, setGridClickBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetGridClickBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollView(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			UnityEngine.RectTransform scrollView = scrollViewWithBar.scrollView;
			// PushSealed is used for RectTransform and GameObject because those types are sealed,
			// so the static type is the runtime type. ScrollRect is not sealed, which is why
			// get_scrollRect uses the general Push instead.
			ToLua.PushSealed(L, scrollView);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollView on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollRect(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			UnityEngine.UI.ScrollRect scrollRect = scrollViewWithBar.scrollRect;
			// The general Push is used here because a ScrollRect field may hold a subclass
			// instance.
			ToLua.Push(L, scrollRect);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_selectIcon(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			UnityEngine.GameObject selectIcon = scrollViewWithBar.selectIcon;
			ToLua.PushSealed(L, selectIcon);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index selectIcon on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_toolbar(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			UnityEngine.GameObject toolbar = scrollViewWithBar.toolbar;
			ToLua.PushSealed(L, toolbar);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index toolbar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemGO(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			UnityEngine.GameObject itemGO = scrollViewWithBar.itemGO;
			ToLua.PushSealed(L, itemGO);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemGO on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_oneLineItemNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			int oneLineItemNum = scrollViewWithBar.oneLineItemNum;
			// The int is widened to long for lua_pushinteger, so no value is lost on the way to
			// Lua; the other integer getters do the same.
			LuaDLL.lua_pushinteger(L, (long)oneLineItemNum);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index oneLineItemNum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_initialItemNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			int initialItemNum = scrollViewWithBar.initialItemNum;
			LuaDLL.lua_pushinteger(L, (long)initialItemNum);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index initialItemNum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_oneLineHeight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			int oneLineHeight = scrollViewWithBar.oneLineHeight;
			LuaDLL.lua_pushinteger(L, (long)oneLineHeight);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index oneLineHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_toolBarHeight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			int toolBarHeight = scrollViewWithBar.toolBarHeight;
			LuaDLL.lua_pushinteger(L, (long)toolBarHeight);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index toolBarHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_visibleHeight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			int visibleHeight = scrollViewWithBar.visibleHeight;
			LuaDLL.lua_pushinteger(L, (long)visibleHeight);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index visibleHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemHeightSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			int itemHeightSpace = scrollViewWithBar.itemHeightSpace;
			LuaDLL.lua_pushinteger(L, (long)itemHeightSpace);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemHeightSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_moveToolBar(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			bool moveToolBar = scrollViewWithBar.moveToolBar;
			// Booleans are pushed as native Lua booleans, so Lua sees true or false rather than 1
			// or 0.
			LuaDLL.lua_pushboolean(L, moveToolBar);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index moveToolBar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SetItemCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// CheckDelegate requires slot 2 to be convertible to a NotifierGOInt delegate, for
			// example a Lua function wrapped by tolua. Plain assignment replaces any callback
			// already stored instead of adding to it.
			Delegates.NotifierGOInt setItemCallBack = (Delegates.NotifierGOInt)ToLua.CheckDelegate<Delegates.NotifierGOInt>(L, 2);
			scrollViewWithBar.SetItemCallBack = setItemCallBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetItemCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SetGridClickBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// The grid click callback follows the same rule: a new assignment from Lua overwrites
			// the previous NotifierIntInt.
			Delegates.NotifierIntInt setGridClickBack = (Delegates.NotifierIntInt)ToLua.CheckDelegate<Delegates.NotifierIntInt>(L, 2);
			scrollViewWithBar.SetGridClickBack = setGridClickBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetGridClickBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollView(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// This overload of CheckObject takes the Type at runtime, while set_scrollRect uses
			// the generic form. Both raise a Lua error when slot 2 is not of the expected type, so
			// the field is left unchanged.
			UnityEngine.RectTransform scrollView = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			scrollViewWithBar.scrollView = scrollView;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollView on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollRect(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// The generic check validates that slot 2 is a ScrollRect before the assignment, so a
			// wrong type never reaches the field.
			UnityEngine.UI.ScrollRect scrollRect = (UnityEngine.UI.ScrollRect)ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			scrollViewWithBar.scrollRect = scrollRect;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_selectIcon(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// selectIcon, toolbar and itemGO all require a GameObject in slot 2; passing a
			// component instead fails this check.
			UnityEngine.GameObject selectIcon = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			scrollViewWithBar.selectIcon = selectIcon;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index selectIcon on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_toolbar(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			UnityEngine.GameObject toolbar = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			scrollViewWithBar.toolbar = toolbar;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index toolbar on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemGO(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			UnityEngine.GameObject itemGO = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			scrollViewWithBar.itemGO = itemGO;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemGO on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_oneLineItemNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// Numeric setters truncate the Lua number toward zero before storing it, so assigning
			// 2.7 stores 2. The same holds for initialItemNum, the heights and itemHeightSpace.
			int oneLineItemNum = (int)LuaDLL.luaL_checknumber(L, 2);
			scrollViewWithBar.oneLineItemNum = oneLineItemNum;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index oneLineItemNum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_initialItemNum(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			int initialItemNum = (int)LuaDLL.luaL_checknumber(L, 2);
			scrollViewWithBar.initialItemNum = initialItemNum;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index initialItemNum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_oneLineHeight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// Like every numeric setter here, this performs no range check, so zero or negative
			// values from Lua are stored unchanged.
			int oneLineHeight = (int)LuaDLL.luaL_checknumber(L, 2);
			scrollViewWithBar.oneLineHeight = oneLineHeight;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index oneLineHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_toolBarHeight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			int toolBarHeight = (int)LuaDLL.luaL_checknumber(L, 2);
			scrollViewWithBar.toolBarHeight = toolBarHeight;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index toolBarHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_visibleHeight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// visibleHeight takes the same truncating conversion; fractional heights from Lua are
			// cut to whole numbers.
			int visibleHeight = (int)LuaDLL.luaL_checknumber(L, 2);
			scrollViewWithBar.visibleHeight = visibleHeight;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index visibleHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemHeightSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// itemHeightSpace follows the same rule, so a spacing of 4.5 is stored as 4.
			int itemHeightSpace = (int)LuaDLL.luaL_checknumber(L, 2);
			scrollViewWithBar.itemHeightSpace = itemHeightSpace;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemHeightSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_moveToolBar(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			ScrollViewWithBar scrollViewWithBar = (ScrollViewWithBar)obj;
			// luaL_checkboolean makes the value to be checked as a boolean before it is stored in
			// moveToolBar.
			bool moveToolBar = LuaDLL.luaL_checkboolean(L, 2);
			scrollViewWithBar.moveToolBar = moveToolBar;
			return 0;
		}
		catch (Exception e)
		{
			// As in the other setters, a nil receiver in slot 1 surfaces through the catch with
			// this field-specific message.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index moveToolBar on a nil value");
		}
	}
}
