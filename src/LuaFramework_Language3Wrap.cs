/*
 * Exposes LuaFramework.Language3, a MonoBehaviour, to Lua through tolua, with SetId, equality,
 * string conversion and a readable and writable onSetText delegate. Each callback reads its
 * arguments from the Lua stack, calls the C# member, pushes any result and returns how many values
 * it pushed. Any C# exception is caught and turned into a Lua error instead of escaping the
 * callback.
 */
using System;
using LuaInterface;

public class LuaFramework_Language3Wrap
{
	public LuaFramework_Language3Wrap()
	{
	}

	public static void Register(LuaState L)
	{
		// Giving MonoBehaviour as the base lets Lua instances reach inherited members through the
		// class chain. Everything registered before EndClass goes onto this class, so EndClass
		// must come last.
		L.BeginClass(typeof(LuaFramework.Language3), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetId", new LuaCSFunction(LuaFramework_Language3Wrap.SetId));
		// Lua calls __eq only when == compares two userdata values, and this binding routes that
		// comparison through Unity object equality.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_Language3Wrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("onSetText", new LuaCSFunction(LuaFramework_Language3Wrap.get_onSetText), new LuaCSFunction(LuaFramework_Language3Wrap.set_onSetText));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetId(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.Language3 language = (LuaFramework.Language3)ToLua.CheckObject<LuaFramework.Language3>(L, 1);
			// The Lua number arrives as a double, and the cast truncates toward zero, so 3.9
			// becomes id 3 and -2.5 becomes -2.
			int id = (int)LuaDLL.luaL_checknumber(L, 2);
			language.SetId(id);
			// Returns 0 because SetId pushes nothing back to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does not check types, so a Lua nil arrives here as a null reference.
			UnityEngine.Object o = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to nil
			// as well as to a real null.
			bool b = o == obj;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onSetText(IntPtr L)
	{
		object obj = null;
		try
		{
			// ToObject is not a checked read, so a nil receiver gives a null language. The member
			// access then throws, and the catch reports the error with the message below.
			obj = ToLua.ToObject(L, 1);
			LuaFramework.Language3 language = (LuaFramework.Language3)obj;
			LuaFramework.Delegates.NotifierInt onSetText = language.onSetText;
			ToLua.Push(L, onSetText);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSetText on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onSetText(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.Language3 language = (LuaFramework.Language3)obj;
			// CheckDelegate turns the Lua function at slot 2 into a NotifierInt or raises a Lua
			// error. The assignment replaces any handlers that were set before instead of adding
			// to them.
			LuaFramework.Delegates.NotifierInt onSetText = (LuaFramework.Delegates.NotifierInt)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierInt>(L, 2);
			language.onSetText = onSetText;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSetText on a nil value");
		}
	}
}
