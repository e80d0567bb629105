/*
 * Binds the LuaFramework.ChatScrollView component to Lua. The Init and Add methods pick a C#
 * overload from the argument count and type. Lua ==, tostring and seven fields are also exposed,
 * each field as a getter/setter pair. Every callback takes the instance from stack index 1 and any
 * argument from index 2. Each returns the number of values it pushed, 1 for getters and 0 for
 * methods and setters. Exceptions are converted into Lua errors instead of propagating.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class LuaFramework_ChatScrollViewWrap
{
	/// <summary>
	/// Reading a field such as chat.itemSpace in Lua goes to get_itemSpace, and assigning it goes
	/// to set_itemSpace.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ChatScrollView), typeof(MonoBehaviour), null);
		L.RegFunction("Init", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.Init));
		L.RegFunction("Add", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.Add));
		// Lua == on two ChatScrollView values runs op_Equality below.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("checkItem", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.get_checkItem), new LuaCSFunction(LuaFramework_ChatScrollViewWrap.set_checkItem));
		L.RegVar("scrollRect", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.get_scrollRect), new LuaCSFunction(LuaFramework_ChatScrollViewWrap.set_scrollRect));
		L.RegVar("itemModel", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.get_itemModel), new LuaCSFunction(LuaFramework_ChatScrollViewWrap.set_itemModel));
		L.RegVar("minItemHeight", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.get_minItemHeight), new LuaCSFunction(LuaFramework_ChatScrollViewWrap.set_minItemHeight));
		L.RegVar("startOffSet", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.get_startOffSet), new LuaCSFunction(LuaFramework_ChatScrollViewWrap.set_startOffSet));
		L.RegVar("itemSpace", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.get_itemSpace), new LuaCSFunction(LuaFramework_ChatScrollViewWrap.set_itemSpace));
		L.RegVar("InitItemCallBack", new LuaCSFunction(LuaFramework_ChatScrollViewWrap.get_InitItemCallBack), new LuaCSFunction(LuaFramework_ChatScrollViewWrap.set_InitItemCallBack));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// With only the instance on the stack, Init runs with a null list. The cast to
			// List<int> is what selects the List<int> overload for that null.
			if (count == 1)
			{
				LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)ToLua.CheckObject<LuaFramework.ChatScrollView>(L, 1);
				chatScrollView.Init((List<int>)null);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<List<int>>(L, 2))
			{
				// List<int> is tested before List<string>, so an argument accepted by both checks
				// goes to the int overload.
				LuaFramework.ChatScrollView chatScrollView2 = (LuaFramework.ChatScrollView)ToLua.CheckObject<LuaFramework.ChatScrollView>(L, 1);
				// A plain ToObject is enough here because CheckTypes has already accepted the
				// argument's type.
				List<int> initList = (List<int>)ToLua.ToObject(L, 2);
				chatScrollView2.Init(initList);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<List<string>>(L, 2))
			{
				LuaFramework.ChatScrollView chatScrollView3 = (LuaFramework.ChatScrollView)ToLua.CheckObject<LuaFramework.ChatScrollView>(L, 1);
				List<string> list = (List<string>)ToLua.ToObject(L, 2);
				chatScrollView3.Init(list);
				return 0;
			}
			else
			{
				// Any other shape of call, such as a third argument or a boolean list argument,
				// raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ChatScrollView.Init");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Add(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The int check runs first, so the string overload is used only when the second
			// argument fails it.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)ToLua.CheckObject<LuaFramework.ChatScrollView>(L, 1);
				// The cast truncates the number toward zero, so Add(2.9) adds 2.
				int variant = (int)LuaDLL.lua_tonumber(L, 2);
				chatScrollView.Add(variant);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				LuaFramework.ChatScrollView chatScrollView2 = (LuaFramework.ChatScrollView)ToLua.CheckObject<LuaFramework.ChatScrollView>(L, 1);
				string variant2 = ToLua.ToString(L, 2);
				chatScrollView2.Add(variant2);
				return 0;
			}
			else
			{
				// A call with the wrong number of arguments, or with a type other than int or
				// string, raises a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ChatScrollView.Add");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both sides are read without a type check and cast to UnityEngine.Object. A non-Unity
			// value on either side makes the cast throw, and the catch turns that into a Lua
			// error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is Unity's overloaded == operator, so a destroyed object compares equal to null
			// rather than being compared only by reference.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_checkItem(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass the instance, or null, to
		// toluaL_exception along with the nil-index message. The same pattern is used in every
		// getter and setter below.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If the Lua receiver is nil, obj is null and this cast still succeeds. The field
			// access on the next line then throws, which is the case the catch message describes.
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			UnityEngine.RectTransform checkItem = chatScrollView.checkItem;
			// RectTransform is sealed, so PushSealed is used here and for itemModel.
			ToLua.PushSealed<UnityEngine.RectTransform>(L, checkItem);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index checkItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scrollRect(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			UnityEngine.UI.ScrollRect scrollRect = chatScrollView.scrollRect;
			ToLua.Push(L, scrollRect);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemModel(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			UnityEngine.RectTransform itemModel = chatScrollView.itemModel;
			ToLua.PushSealed<UnityEngine.RectTransform>(L, itemModel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemModel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_minItemHeight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			float minItemHeight = chatScrollView.minItemHeight;
			// The float widens to a Lua number without loss.
			LuaDLL.lua_pushnumber(L, minItemHeight);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index minItemHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startOffSet(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			Vector2 startOffSet = chatScrollView.startOffSet;
			ToLua.Push(L, startOffSet);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startOffSet on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_itemSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			float itemSpace = chatScrollView.itemSpace;
			LuaDLL.lua_pushnumber(L, itemSpace);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InitItemCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			LuaFramework.Delegates.NotifierGOInt initItemCallBack = chatScrollView.InitItemCallBack;
			// Reading InitItemCallBack hands Lua the delegate currently stored on the component.
			ToLua.Push(L, initItemCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index InitItemCallBack on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_checkItem(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			// The value is checked as a RectTransform before assignment. A value of another type
			// throws, and the catch reports it as a Lua error.
			UnityEngine.RectTransform checkItem = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			chatScrollView.checkItem = checkItem;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index checkItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scrollRect(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			UnityEngine.UI.ScrollRect scrollRect = (UnityEngine.UI.ScrollRect)ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			chatScrollView.scrollRect = scrollRect;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemModel(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			UnityEngine.RectTransform itemModel = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			chatScrollView.itemModel = itemModel;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemModel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_minItemHeight(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			// luaL_checknumber rejects a non-number argument. The double is then narrowed to
			// float, so digits beyond float precision are lost.
			float minItemHeight = (float)LuaDLL.luaL_checknumber(L, 2);
			chatScrollView.minItemHeight = minItemHeight;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index minItemHeight on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startOffSet(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			// ToVector2 converts the value at index 2 into a Vector2, and this code does no
			// separate type check first.
			Vector2 startOffSet = ToLua.ToVector2(L, 2);
			chatScrollView.startOffSet = startOffSet;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index startOffSet on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_itemSpace(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			float itemSpace = (float)LuaDLL.luaL_checknumber(L, 2);
			chatScrollView.itemSpace = itemSpace;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index itemSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InitItemCallBack(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ChatScrollView chatScrollView = (LuaFramework.ChatScrollView)obj;
			// The converted delegate replaces any callback stored before, because the field is
			// assigned, not combined with the old value.
			LuaFramework.Delegates.NotifierGOInt initItemCallBack = (LuaFramework.Delegates.NotifierGOInt)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierGOInt>(L, 2);
			chatScrollView.InitItemCallBack = initItemCallBack;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index InitItemCallBack on a nil value");
		}
	}
}
