/*
 * Exposes the LuaFramework.TableView component to Lua scripts through the ToLua binding layer.
 * Register runs against a LuaState and maps each Lua-visible name to one of the static callbacks
 * below. When a script calls a method or reads or writes a field, the matching callback takes the
 * TableView from stack slot 1, converts the remaining slots to C# values, forwards the call and
 * pushes any result back. Methods with optional parameters are dispatched on stack size and fill
 * the omitted ones with fixed defaults. No state is kept here, and every managed exception is
 * turned into a Lua error rather than crossing back into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Static-only bridge class; its callbacks are reachable from Lua only once Register has run on the
/// state.
/// </summary>
public class LuaFramework_TableViewWrap
{
	/// <summary>
	/// Builds the Lua class table for TableView: methods first, then properties, all between
	/// BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type links this class to its base, so members
		// registered for the base stay reachable from a TableView in Lua.
		L.BeginClass(typeof(LuaFramework.TableView), typeof(UnityEngine.MonoBehaviour));
		// The string is the exact name Lua code must use and is independent of the callback's C#
		// name, so renaming a callback leaves the script API alone while changing the string
		// breaks existing calls.
		L.RegFunction("SelectAll", new LuaCSFunction(LuaFramework_TableViewWrap.SelectAll));
		L.RegFunction("SelectNone", new LuaCSFunction(LuaFramework_TableViewWrap.SelectNone));
		L.RegFunction("SelectIndex", new LuaCSFunction(LuaFramework_TableViewWrap.SelectIndex));
		L.RegFunction("GetItem", new LuaCSFunction(LuaFramework_TableViewWrap.GetItem));
		L.RegFunction("GetAllItem", new LuaCSFunction(LuaFramework_TableViewWrap.GetAllItem));
		L.RegFunction("SetPostionByIndex", new LuaCSFunction(LuaFramework_TableViewWrap.SetPostionByIndex));
		L.RegFunction("MoveContentByIndex", new LuaCSFunction(LuaFramework_TableViewWrap.MoveContentByIndex));
		L.RegFunction("AddItem", new LuaCSFunction(LuaFramework_TableViewWrap.AddItem));
		L.RegFunction("DelItem", new LuaCSFunction(LuaFramework_TableViewWrap.DelItem));
		L.RegFunction("GetLocalPositionByIndex", new LuaCSFunction(LuaFramework_TableViewWrap.GetLocalPositionByIndex));
		L.RegFunction("IndexOf", new LuaCSFunction(LuaFramework_TableViewWrap.IndexOf));
		L.RegFunction("InitTableView", new LuaCSFunction(LuaFramework_TableViewWrap.InitTableView));
		L.RegFunction("ReLoad", new LuaCSFunction(LuaFramework_TableViewWrap.ReLoad));
		L.RegFunction("InitList", new LuaCSFunction(LuaFramework_TableViewWrap.InitList));
		L.RegFunction("SetOnDragBreakBound", new LuaCSFunction(LuaFramework_TableViewWrap.SetOnDragBreakBound));
		// __eq is the Lua metamethod behind ==, so comparing two TableView userdata in Lua goes
		// through op_Equality instead of raw identity.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_TableViewWrap.op_Equality));
		// __tostring reuses the shared ToLua helper, so tostring(view) needs no callback of its
		// own here.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter: a Lua read of view.scrollRect calls the first
		// and an assignment calls the second.
		L.RegVar("scrollRect", new LuaCSFunction(LuaFramework_TableViewWrap.get_scrollRect), new LuaCSFunction(LuaFramework_TableViewWrap.set_scrollRect));
		L.RegVar("content", new LuaCSFunction(LuaFramework_TableViewWrap.get_content), new LuaCSFunction(LuaFramework_TableViewWrap.set_content));
		L.RegVar("itemPrefab", new LuaCSFunction(LuaFramework_TableViewWrap.get_itemPrefab), new LuaCSFunction(LuaFramework_TableViewWrap.set_itemPrefab));
		L.RegVar("itemClickFullName", new LuaCSFunction(LuaFramework_TableViewWrap.get_itemClickFullName), new LuaCSFunction(LuaFramework_TableViewWrap.set_itemClickFullName));
		L.RegVar("arrangement", new LuaCSFunction(LuaFramework_TableViewWrap.get_arrangement), new LuaCSFunction(LuaFramework_TableViewWrap.set_arrangement));
		L.RegVar("SetItemCallBack", new LuaCSFunction(LuaFramework_TableViewWrap.get_SetItemCallBack), new LuaCSFunction(LuaFramework_TableViewWrap.set_SetItemCallBack));
		L.RegVar("SetItemSelectCallBack", new LuaCSFunction(LuaFramework_TableViewWrap.get_SetItemSelectCallBack), new LuaCSFunction(LuaFramework_TableViewWrap.set_SetItemSelectCallBack));
		L.RegVar("SetOnClickBack", new LuaCSFunction(LuaFramework_TableViewWrap.get_SetOnClickBack), new LuaCSFunction(LuaFramework_TableViewWrap.set_SetOnClickBack));
		L.RegVar("InitFinish", new LuaCSFunction(LuaFramework_TableViewWrap.get_InitFinish), new LuaCSFunction(LuaFramework_TableViewWrap.set_InitFinish));
		L.RegVar("ScorllMove", new LuaCSFunction(LuaFramework_TableViewWrap.get_ScorllMove), new LuaCSFunction(LuaFramework_TableViewWrap.set_ScorllMove));
		L.RegVar("maxPerLine", new LuaCSFunction(LuaFramework_TableViewWrap.get_maxPerLine), new LuaCSFunction(LuaFramework_TableViewWrap.set_maxPerLine));
		L.RegVar("cellWidthSpace", new LuaCSFunction(LuaFramework_TableViewWrap.get_cellWidthSpace), new LuaCSFunction(LuaFramework_TableViewWrap.set_cellWidthSpace));
		L.RegVar("cellHeightSpace", new LuaCSFunction(LuaFramework_TableViewWrap.get_cellHeightSpace), new LuaCSFunction(LuaFramework_TableViewWrap.set_cellHeightSpace));
		L.RegVar("StartWidthSpace", new LuaCSFunction(LuaFramework_TableViewWrap.get_StartWidthSpace), new LuaCSFunction(LuaFramework_TableViewWrap.set_StartWidthSpace));
		L.RegVar("StartHeightSpace", new LuaCSFunction(LuaFramework_TableViewWrap.get_StartHeightSpace), new LuaCSFunction(LuaFramework_TableViewWrap.set_StartHeightSpace));
		L.RegVar("CancleDragIfFits", new LuaCSFunction(LuaFramework_TableViewWrap.get_CancleDragIfFits), new LuaCSFunction(LuaFramework_TableViewWrap.set_CancleDragIfFits));
		L.RegVar("onSelectChange", new LuaCSFunction(LuaFramework_TableViewWrap.get_onSelectChange), new LuaCSFunction(LuaFramework_TableViewWrap.set_onSelectChange));
		L.RegVar("selectionMode", new LuaCSFunction(LuaFramework_TableViewWrap.get_selectionMode), new LuaCSFunction(LuaFramework_TableViewWrap.set_selectionMode));
		L.RegVar("selectionMultiMax", new LuaCSFunction(LuaFramework_TableViewWrap.get_selectionMultiMax), new LuaCSFunction(LuaFramework_TableViewWrap.set_selectionMultiMax));
		L.RegVar("selectionInvertEnable", new LuaCSFunction(LuaFramework_TableViewWrap.get_selectionInvertEnable), new LuaCSFunction(LuaFramework_TableViewWrap.set_selectionInvertEnable));
		L.RegVar("onBeyondChange", new LuaCSFunction(LuaFramework_TableViewWrap.get_onBeyondChange), new LuaCSFunction(LuaFramework_TableViewWrap.set_onBeyondChange));
		L.RegVar("beyondTop", new LuaCSFunction(LuaFramework_TableViewWrap.get_beyondTop), new LuaCSFunction(LuaFramework_TableViewWrap.set_beyondTop));
		L.RegVar("beyondBottom", new LuaCSFunction(LuaFramework_TableViewWrap.get_beyondBottom), new LuaCSFunction(LuaFramework_TableViewWrap.set_beyondBottom));
		// A null setter leaves cellCount without any write path from Lua.
		L.RegVar("cellCount", new LuaCSFunction(LuaFramework_TableViewWrap.get_cellCount), null);
		L.RegVar("SelectedIndexs", new LuaCSFunction(LuaFramework_TableViewWrap.get_SelectedIndexs), new LuaCSFunction(LuaFramework_TableViewWrap.set_SelectedIndexs));
		// SelectedIndex is likewise read-only, while the list form SelectedIndexs above is
		// writable.
		L.RegVar("SelectedIndex", new LuaCSFunction(LuaFramework_TableViewWrap.get_SelectedIndex), null);
		// Closes the class opened by BeginClass; every registration must come before this call.
		L.EndClass();
	}

	/// <summary>
	/// Wrapper for TableView.SelectAll. The attribute marks it as a native callback so it can be
	/// invoked through a LuaCSFunction pointer under ahead-of-time compilation. As in every
	/// callback here, the int returned is the number of values left on the Lua stack for the
	/// caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelectAll(IntPtr L)
	{
		try
		{
			// The count includes the view itself, so Lua must call view:SelectAll() with a colon;
			// view.SelectAll() passes no values and fails this check.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if slot 1 is not a TableView, so the cast that follows
			// never sees a wrong type.
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			tableView.SelectAll();
			// Zero results: the Lua call evaluates to nothing.
			return 0;
		}
		catch (Exception e)
		{
			// Converts any exception, including one thrown inside TableView, into a Lua error;
			// letting it escape would unwind through native Lua frames.
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.SelectNone, with the same shape as SelectAll: one slot, no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelectNone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			tableView.SelectNone();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.SelectIndex, taking the view and one numeric index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelectIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			// Lua numbers arrive as double and the cast truncates toward zero: 3.9 becomes 3 and
			// -0.5 becomes 0, so a fractional index is truncated rather than rejected.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			tableView.SelectIndex(index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.GetItem, returning one GameObject for the given index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			// Same truncating conversion as in SelectIndex; no range check happens here, so an
			// out-of-range index is left to GetItem.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.GameObject item = tableView.GetItem(index);
			ToLua.PushSealed<UnityEngine.GameObject>(L, item);
			// One result: the pushed GameObject.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.GetAllItem; the List&lt;GameObject&gt; reaches Lua as a userdata, so
	/// scripts work with it through the List binding, not as a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			System.Collections.Generic.List<UnityEngine.GameObject> allItem = tableView.GetAllItem();
			ToLua.PushSealed<System.Collections.Generic.List<UnityEngine.GameObject>>(L, allItem);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.SetPostionByIndex with a truncated integer index; Lua must use the
	/// registered spelling exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPostionByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			tableView.SetPostionByIndex(index);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.MoveContentByIndex with three optional trailing parameters. The stack
	/// size picks the branch, and shorter forms fill what they omit with true, true and 1:
	/// view:MoveContentByIndex(5, false) leaves 3 slots and calls MoveContentByIndex(5, false,
	/// true, 1f).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveContentByIndex(IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, the view included, so the accepted
			// counts 2 to 5 mean 1 to 4 arguments after the colon.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				int index = (int)LuaDLL.luaL_checknumber(L, 2);
				// Two slots: only the index was given, so both flags default to true and
				// maxMoveTime to 1.
				tableView.MoveContentByIndex(index, true, true, 1f);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.TableView tableView2 = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				int index2 = (int)LuaDLL.luaL_checknumber(L, 2);
				// luaL_checkboolean rejects non-booleans, so passing nil or a number for the flag
				// raises an error rather than counting as false.
				bool useTween = LuaDLL.luaL_checkboolean(L, 3);
				tableView2.MoveContentByIndex(index2, useTween, true, 1f);
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.TableView tableView3 = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				int index3 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool useTween2 = LuaDLL.luaL_checkboolean(L, 3);
				bool force = LuaDLL.luaL_checkboolean(L, 4);
				// Four slots: the caller sets both flags but still gets the default maxMoveTime of
				// 1.
				tableView3.MoveContentByIndex(index3, useTween2, force, 1f);
				return 0;
			}
			else if (count == 5)
			{
				LuaFramework.TableView tableView4 = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				int index4 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool useTween3 = LuaDLL.luaL_checkboolean(L, 3);
				bool force2 = LuaDLL.luaL_checkboolean(L, 4);
				// The fifth slot is narrowed from double to float before forwarding.
				float maxMoveTime = (float)LuaDLL.luaL_checknumber(L, 5);
				tableView4.MoveContentByIndex(index4, useTween3, force2, maxMoveTime);
				return 0;
			}
			else
			{
				// Any other count, such as a call with no index or with more than four arguments,
				// raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.TableView.MoveContentByIndex");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.AddItem; slot 2 is truncated to int and passed as the single argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			int cellCount = (int)LuaDLL.luaL_checknumber(L, 2);
			tableView.AddItem(cellCount);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.DelItem; delCount is truncated like the other integers, and its sign
	/// and range are not checked before forwarding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			int delCount = (int)LuaDLL.luaL_checknumber(L, 2);
			tableView.DelItem(delCount);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.GetLocalPositionByIndex, returning one Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLocalPositionByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 localPositionByIndex = tableView.GetLocalPositionByIndex(index);
			// Vector3 is a struct, so Lua gets the position as it was at this call; later movement
			// of the content does not change the pushed value.
			ToLua.Push(L, localPositionByIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.IndexOf: slot 2 must be a GameObject, and the int result is pushed
	/// back as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IndexOf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			// The typed check raises an error if slot 2 is not a GameObject, before IndexOf is
			// reached.
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			int value = tableView.IndexOf(go);
			LuaDLL.lua_pushinteger(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.InitTableView, which receives a ScrollRect, a content RectTransform
	/// and a prefab GameObject from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitTableView(IntPtr L)
	{
		try
		{
			// Exactly four slots, in the order view, scrollRect, content, gridPrefab; that order
			// must match the three parameters of InitTableView.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			UnityEngine.UI.ScrollRect scrollRect = (UnityEngine.UI.ScrollRect)ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			UnityEngine.RectTransform content = (UnityEngine.RectTransform)ToLua.CheckObject(L, 3, typeof(UnityEngine.RectTransform));
			UnityEngine.GameObject gridPrefab = (UnityEngine.GameObject)ToLua.CheckObject(L, 4, typeof(UnityEngine.GameObject));
			tableView.InitTableView(scrollRect, content, gridPrefab);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.ReLoad, dispatched on stack size like MoveContentByIndex; omitted
	/// trailing booleans are passed as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReLoad(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				int cellCount = (int)LuaDLL.luaL_checknumber(L, 2);
				// Two slots: the call becomes ReLoad(cellCount, true, true).
				tableView.ReLoad(cellCount, true, true);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.TableView tableView2 = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				// Three slots: slot 2 goes to the first parameter and the boolean in slot 3 to the
				// second, the same position the four-slot form fills from resetPos, while the
				// third is fixed at true; view:ReLoad(10, false) calls ReLoad(10, false, true).
				int index = (int)LuaDLL.luaL_checknumber(L, 2);
				bool useTween = LuaDLL.luaL_checkboolean(L, 3);
				tableView2.ReLoad(index, useTween, true);
				return 0;
			}
			else if (count == 4)
			{
				LuaFramework.TableView tableView3 = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				int cellCount2 = (int)LuaDLL.luaL_checknumber(L, 2);
				bool resetPos = LuaDLL.luaL_checkboolean(L, 3);
				bool useTween2 = LuaDLL.luaL_checkboolean(L, 4);
				// Four slots: slot 3 becomes the second parameter and slot 4 the third, both taken
				// from Lua.
				tableView3.ReLoad(cellCount2, resetPos, useTween2);
				return 0;
			}
			else
			{
				// Counts other than 2, 3 or 4 raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.TableView.ReLoad");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.InitList, forwarding one truncated cell count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
			int cellcount = (int)LuaDLL.luaL_checknumber(L, 2);
			tableView.InitList(cellcount);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Wrapper for TableView.SetOnDragBreakBound, taking a Lua function and an optional distance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetOnDragBreakBound(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				LuaFramework.TableView tableView = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				// CheckDelegate turns the Lua function in slot 2 into a NotifierBool delegate, so
				// TableView can call back into Lua later.
				LuaFramework.Delegates.NotifierBool onStartCallBack = (LuaFramework.Delegates.NotifierBool)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierBool>(L, 2);
				// With the distance omitted, 100 is passed as limitDis.
				tableView.SetOnDragBreakBound(onStartCallBack, 100f);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.TableView tableView2 = (LuaFramework.TableView)ToLua.CheckObject<LuaFramework.TableView>(L, 1);
				LuaFramework.Delegates.NotifierBool onStartCallBack2 = (LuaFramework.Delegates.NotifierBool)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierBool>(L, 2);
				// The explicit distance is narrowed from double to float: 150.5 stays exact, while
				// 0.1 becomes the nearest float.
				float limitDis = (float)LuaDLL.luaL_checknumber(L, 3);
				tableView2.SetOnDragBreakBound(onStartCallBack2, limitDis);
				return 0;
			}
			else
			{
				// Only 2 or 3 slots are accepted.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.TableView.SetOnDragBreakBound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Implements Lua == for TableView userdata. Both operands are read with ToObject and cast to
	/// UnityEngine.Object, so if either is not a Unity object the cast throws and the catch turns
	/// that into a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, which also treats a destroyed object as equal to null
			// rather than comparing only references.
			bool b = lhs == rhs;
			// One boolean result for the Lua comparison.
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	/// <summary>
	/// Getter for scrollRect. Getters read slot 1 with ToObject and no type check: the cast on the
	/// following line fails for a wrong type, and a nil slot makes the field access throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollRect(IntPtr L)
	{
		// Declared outside the try so the catch can still pass the object, possibly null, to
		// toluaL_exception along with the nil-index message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			UnityEngine.UI.ScrollRect o = tableView.scrollRect;
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// The message names this field, so a failure while reading through a nil view points
			// at scrollRect.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollRect on a nil value");
		}
	}

	/// <summary>
	/// Getter for content; same pattern as get_scrollRect, pushing the RectTransform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_content(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			UnityEngine.RectTransform content = tableView.content;
			ToLua.PushSealed<UnityEngine.RectTransform>(L, content);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index content on a nil value");
		}
	}

	/// <summary>
	/// Getter for itemPrefab, pushing the prefab GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemPrefab(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			UnityEngine.GameObject itemPrefab = tableView.itemPrefab;
			ToLua.PushSealed<UnityEngine.GameObject>(L, itemPrefab);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemPrefab on a nil value");
		}
	}

	/// <summary>
	/// Getter for itemClickFullName; the C# string is pushed as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemClickFullName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			string itemClickFullName = tableView.itemClickFullName;
			LuaDLL.lua_pushstring(L, itemClickFullName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemClickFullName on a nil value");
		}
	}

	/// <summary>
	/// Getter for the arrangement enum; the pushed TableView.Arrangement value is the form
	/// set_arrangement checks for.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_arrangement(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.TableView.Arrangement arrangement = tableView.arrangement;
			ToLua.Push(L, arrangement);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index arrangement on a nil value");
		}
	}

	/// <summary>
	/// Getter for SetItemCallBack; Lua receives whatever NotifierGOInt is currently stored,
	/// possibly one built from a Lua function by the setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SetItemCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierGOInt setItemCallBack = tableView.SetItemCallBack;
			ToLua.Push(L, setItemCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetItemCallBack on a nil value");
		}
	}

	/// <summary>
	/// Getter for SetItemSelectCallBack, typed NotifierGOIntBool, which differs from
	/// SetItemCallBack's type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SetItemSelectCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierGOIntBool setItemSelectCallBack = tableView.SetItemSelectCallBack;
			ToLua.Push(L, setItemSelectCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetItemSelectCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SetOnClickBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierGOInt setOnClickBack = tableView.SetOnClickBack;
			ToLua.Push(L, setOnClickBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetOnClickBack on a nil value");
		}
	}

	/// <summary>
	/// Getter for InitFinish, typed as the plain Notifier delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InitFinish(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.Notifier initFinish = tableView.InitFinish;
			ToLua.Push(L, initFinish);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index InitFinish on a nil value");
		}
	}

	/// <summary>
	/// Getter for ScorllMove, registered under that spelling and typed NotifierFloatFloat.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ScorllMove(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierFloatFloat scorllMove = tableView.ScorllMove;
			ToLua.Push(L, scorllMove);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScorllMove on a nil value");
		}
	}

	/// <summary>
	/// Getter for maxPerLine, pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxPerLine(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			int maxPerLine = tableView.maxPerLine;
			LuaDLL.lua_pushinteger(L, maxPerLine);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxPerLine on a nil value");
		}
	}

	/// <summary>
	/// Getter for cellWidthSpace; float widens to double exactly, so nothing is lost on the way
	/// out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellWidthSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			float cellWidthSpace = tableView.cellWidthSpace;
			LuaDLL.lua_pushnumber(L, (double)cellWidthSpace);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cellWidthSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellHeightSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			float cellHeightSpace = tableView.cellHeightSpace;
			LuaDLL.lua_pushnumber(L, (double)cellHeightSpace);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cellHeightSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StartWidthSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			float startWidthSpace = tableView.StartWidthSpace;
			LuaDLL.lua_pushnumber(L, (double)startWidthSpace);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StartWidthSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_StartHeightSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			float startHeightSpace = tableView.StartHeightSpace;
			LuaDLL.lua_pushnumber(L, (double)startHeightSpace);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StartHeightSpace on a nil value");
		}
	}

	/// <summary>
	/// Getter for CancleDragIfFits, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CancleDragIfFits(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			bool o = tableView.CancleDragIfFits;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CancleDragIfFits on a nil value");
		}
	}

	/// <summary>
	/// Getter for onSelectChange, also a plain Notifier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onSelectChange(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.Notifier onSelectChange = tableView.onSelectChange;
			ToLua.Push(L, onSelectChange);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSelectChange on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_selectionMode(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.TableView.SelectionMode selectionMode = tableView.selectionMode;
			ToLua.Push(L, selectionMode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index selectionMode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_selectionMultiMax(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			int selectionMultiMax = tableView.selectionMultiMax;
			LuaDLL.lua_pushinteger(L, selectionMultiMax);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index selectionMultiMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_selectionInvertEnable(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			bool selectionInvertEnable = tableView.selectionInvertEnable;
			LuaDLL.lua_pushboolean(L, selectionInvertEnable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index selectionInvertEnable on a nil value");
		}
	}

	/// <summary>
	/// Getter for onBeyondChange, typed NotifierBoolBool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onBeyondChange(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierBoolBool onBeyondChange = tableView.onBeyondChange;
			ToLua.Push(L, onBeyondChange);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onBeyondChange on a nil value");
		}
	}

	/// <summary>
	/// Getter for beyondTop, a boolean that Lua can also overwrite through set_beyondTop.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_beyondTop(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			bool beyondTop = tableView.beyondTop;
			LuaDLL.lua_pushboolean(L, beyondTop);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index beyondTop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_beyondBottom(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			bool beyondBottom = tableView.beyondBottom;
			LuaDLL.lua_pushboolean(L, beyondBottom);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index beyondBottom on a nil value");
		}
	}

	/// <summary>
	/// Getter for cellCount, the only access Lua has to it since Register gives it no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			int cellCount = tableView.cellCount;
			LuaDLL.lua_pushinteger(L, cellCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cellCount on a nil value");
		}
	}

	/// <summary>
	/// Getter for SelectedIndexs, pushed as a List&lt;int&gt; userdata; set_SelectedIndexs accepts
	/// that same type back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SelectedIndexs(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			System.Collections.Generic.List<int> selectedIndexs = tableView.SelectedIndexs;
			ToLua.PushSealed<System.Collections.Generic.List<int>>(L, selectedIndexs);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SelectedIndexs on a nil value");
		}
	}

	/// <summary>
	/// Getter for SelectedIndex, pushed as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SelectedIndex(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			int selectedIndex = tableView.SelectedIndex;
			LuaDLL.lua_pushinteger(L, selectedIndex);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SelectedIndex on a nil value");
		}
	}

	/// <summary>
	/// Setter for scrollRect. In every setter slot 1 holds the view and slot 2 the new value, and
	/// the value is checked before the assignment, so a wrong-typed value raises an error and
	/// leaves the field unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollRect(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			UnityEngine.UI.ScrollRect scrollRect = (UnityEngine.UI.ScrollRect)ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			tableView.scrollRect = scrollRect;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_content(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			// Uses the CheckObject overload that takes a System.Type, whereas set_scrollRect uses
			// the generic form; both raise an error on a mismatched slot.
			UnityEngine.RectTransform content = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			tableView.content = content;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemPrefab(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			UnityEngine.GameObject itemPrefab = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			tableView.itemPrefab = itemPrefab;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemPrefab on a nil value");
		}
	}

	/// <summary>
	/// Setter for itemClickFullName; CheckString raises an error unless slot 2 can be read as a
	/// string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemClickFullName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			string itemClickFullName = ToLua.CheckString(L, 2);
			tableView.itemClickFullName = itemClickFullName;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemClickFullName on a nil value");
		}
	}

	/// <summary>
	/// Setter for arrangement; slot 2 must hold a TableView.Arrangement value, such as one read
	/// through get_arrangement.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_arrangement(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.TableView.Arrangement arrangement = (LuaFramework.TableView.Arrangement)ToLua.CheckObject(L, 2, typeof(LuaFramework.TableView.Arrangement));
			tableView.arrangement = arrangement;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index arrangement on a nil value");
		}
	}

	/// <summary>
	/// Setter for SetItemCallBack. The Lua function is wrapped by CheckDelegate and stored by plain
	/// assignment, not +=, so it replaces any delegate held before.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SetItemCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierGOInt setItemCallBack = (LuaFramework.Delegates.NotifierGOInt)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierGOInt>(L, 2);
			tableView.SetItemCallBack = setItemCallBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetItemCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SetItemSelectCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierGOIntBool setItemSelectCallBack = (LuaFramework.Delegates.NotifierGOIntBool)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierGOIntBool>(L, 2);
			tableView.SetItemSelectCallBack = setItemSelectCallBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetItemSelectCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SetOnClickBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierGOInt setOnClickBack = (LuaFramework.Delegates.NotifierGOInt)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierGOInt>(L, 2);
			tableView.SetOnClickBack = setOnClickBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SetOnClickBack on a nil value");
		}
	}

	/// <summary>
	/// Setter for InitFinish; like the other delegate setters, it replaces the stored delegate with
	/// one wrapping the Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InitFinish(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.Notifier initFinish = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			tableView.InitFinish = initFinish;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index InitFinish on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ScorllMove(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierFloatFloat scorllMove = (LuaFramework.Delegates.NotifierFloatFloat)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierFloatFloat>(L, 2);
			tableView.ScorllMove = scorllMove;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ScorllMove on a nil value");
		}
	}

	/// <summary>
	/// Setter for maxPerLine; the number is truncated, so 2.5 stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxPerLine(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			int maxPerLine = (int)LuaDLL.luaL_checknumber(L, 2);
			tableView.maxPerLine = maxPerLine;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxPerLine on a nil value");
		}
	}

	/// <summary>
	/// Setter for cellWidthSpace; the double is narrowed to float, so 0.1 is stored as the nearest
	/// float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellWidthSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			float cellWidthSpace = (float)LuaDLL.luaL_checknumber(L, 2);
			tableView.cellWidthSpace = cellWidthSpace;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cellWidthSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellHeightSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			float cellHeightSpace = (float)LuaDLL.luaL_checknumber(L, 2);
			tableView.cellHeightSpace = cellHeightSpace;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cellHeightSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StartWidthSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			float startWidthSpace = (float)LuaDLL.luaL_checknumber(L, 2);
			tableView.StartWidthSpace = startWidthSpace;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StartWidthSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StartHeightSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			float startHeightSpace = (float)LuaDLL.luaL_checknumber(L, 2);
			tableView.StartHeightSpace = startHeightSpace;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StartHeightSpace on a nil value");
		}
	}

	/// <summary>
	/// Setter for CancleDragIfFits; slot 2 must be a real boolean, since checkboolean rejects nil
	/// and numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CancleDragIfFits(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			bool cancleDragIfFits = LuaDLL.luaL_checkboolean(L, 2);
			tableView.CancleDragIfFits = cancleDragIfFits;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index CancleDragIfFits on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onSelectChange(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.Notifier onSelectChange = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			tableView.onSelectChange = onSelectChange;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSelectChange on a nil value");
		}
	}

	/// <summary>
	/// Setter for selectionMode; slot 2 must hold a TableView.SelectionMode value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_selectionMode(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.TableView.SelectionMode selectionMode = (LuaFramework.TableView.SelectionMode)ToLua.CheckObject(L, 2, typeof(LuaFramework.TableView.SelectionMode));
			tableView.selectionMode = selectionMode;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index selectionMode on a nil value");
		}
	}

	/// <summary>
	/// Setter for selectionMultiMax, truncated to int with no range check in this callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_selectionMultiMax(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			int selectionMultiMax = (int)LuaDLL.luaL_checknumber(L, 2);
			tableView.selectionMultiMax = selectionMultiMax;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index selectionMultiMax on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_selectionInvertEnable(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			bool selectionInvertEnable = LuaDLL.luaL_checkboolean(L, 2);
			tableView.selectionInvertEnable = selectionInvertEnable;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index selectionInvertEnable on a nil value");
		}
	}

	/// <summary>
	/// Setter for onBeyondChange, wrapping a Lua function as NotifierBoolBool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onBeyondChange(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			LuaFramework.Delegates.NotifierBoolBool onBeyondChange = (LuaFramework.Delegates.NotifierBoolBool)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierBoolBool>(L, 2);
			tableView.onBeyondChange = onBeyondChange;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onBeyondChange on a nil value");
		}
	}

	/// <summary>
	/// Setter for beyondTop; this callback only writes the flag and invokes no delegate itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_beyondTop(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			bool beyondTop = LuaDLL.luaL_checkboolean(L, 2);
			tableView.beyondTop = beyondTop;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index beyondTop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_beyondBottom(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			bool beyondBottom = LuaDLL.luaL_checkboolean(L, 2);
			tableView.beyondBottom = beyondBottom;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index beyondBottom on a nil value");
		}
	}

	/// <summary>
	/// Setter for SelectedIndexs; slot 2 must hold a List&lt;int&gt;, such as one read through
	/// get_SelectedIndexs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SelectedIndexs(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TableView tableView = (LuaFramework.TableView)obj;
			System.Collections.Generic.List<int> selectedIndexs = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
			tableView.SelectedIndexs = selectedIndexs;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SelectedIndexs on a nil value");
		}
	}
}
