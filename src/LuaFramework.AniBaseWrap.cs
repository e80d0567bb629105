/*
 * Exposes LuaFramework.AniBase to Lua through ToLua. Register declares the class with
 * MonoBehaviour as its base type and binds four instance methods, the equality and tostring
 * metamethods, and five fields, each field with a getter and a setter callback. Every callback
 * receives the raw Lua state and reads its arguments by stack index, with the target object at
 * index 1. It performs one member access and returns how many values it pushed back to Lua.
 * Exceptions are caught inside each callback and passed to LuaDLL.toluaL_exception, so they
 * surface as Lua errors instead of escaping into native code.
 */
using System;
using LuaInterface;

public class LuaFramework_AniBaseWrap
{
	public LuaFramework_AniBaseWrap()
	{
	}
	public static void Register(LuaState L)
	{
		// Opens the registration of AniBase with MonoBehaviour as its base type; every RegFunction
		// and RegVar call that follows attaches to this class until EndClass closes it.
		L.BeginClass(typeof(LuaFramework.AniBase), typeof(UnityEngine.MonoBehaviour), (string)null);
		L.RegFunction("DestroyGameObject", DestroyGameObject);
		L.RegFunction("DestroyComponent", DestroyComponent);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Unpause", Unpause);
		// __eq sends Lua's == through UnityEngine.Object's equality operator, under which a
		// destroyed object compares equal to null rather than being compared by reference alone.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback for one field, so Lua reads and writes
		// of returnGO and the other fields go through the static methods below.
		L.RegVar("returnGO", get_returnGO, set_returnGO);
		L.RegVar("endDestroyGameObject", get_endDestroyGameObject, set_endDestroyGameObject);
		L.RegVar("endDestroy", get_endDestroy, set_endDestroy);
		L.RegVar("Intback", get_Intback, set_Intback);
		L.RegVar("GOIntback", get_GOIntback, set_GOIntback);
		L.EndClass();
	}
	/// <summary>
	/// MonoPInvokeCallback marks the method as one that native Lua code calls back into, which
	/// ahead-of-time compiled platforms need for functions handed out as callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyGameObject(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, the AniBase instance itself; CheckArgsCount raises
			// on any other count, and CheckObject rejects a value that is not an AniBase.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)ToLua.CheckObject<LuaFramework.AniBase>(L, 1);
			obj.DestroyGameObject();
			// Returning 0 tells Lua that the call left no results on the stack.
			return 0;
		}
		catch (Exception e)
		{
			// Turning the exception into a Lua error keeps a managed exception from unwinding
			// through native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)ToLua.CheckObject<LuaFramework.AniBase>(L, 1);
			obj.DestroyComponent();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)ToLua.CheckObject<LuaFramework.AniBase>(L, 1);
			obj.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Unpause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)ToLua.CheckObject<LuaFramework.AniBase>(L, 1);
			obj.Unpause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both operands are read without type checks and cast to UnityEngine.Object, so a
			// non-Object argument throws an InvalidCastException, which the catch turns into a Lua
			// error.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// One boolean is left on the stack, hence the result count of 1.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_returnGO(IntPtr L)
	{
		// o is declared outside the try so the catch can hand toluaL_exception whatever was read
		// from index 1, together with a message naming this field.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			// Getters skip the argument-count check because ToLua calls them with the receiver at
			// index 1; a receiver of the wrong type fails at this cast.
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			bool ret = obj.returnGO;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index returnGO on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endDestroyGameObject(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			bool ret = obj.endDestroyGameObject;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endDestroyGameObject on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endDestroy(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			bool ret = obj.endDestroy;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endDestroy on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Intback(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			LuaFramework.Delegates.NotifierInt ret = obj.Intback;
			// The stored delegate is pushed as a Lua value, so Lua can read back the callback
			// currently held in the field.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Intback on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GOIntback(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			LuaFramework.Delegates.NotifierGOInt ret = obj.GOIntback;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GOIntback on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_returnGO(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			// Setters take the new value from index 2; luaL_checkboolean raises a Lua error if
			// that value is not a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.returnGO = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index returnGO on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endDestroyGameObject(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.endDestroyGameObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endDestroyGameObject on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endDestroy(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.endDestroy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endDestroy on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Intback(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			// CheckDelegate converts the value at index 2 into a NotifierInt. The plain assignment
			// then replaces any existing delegate rather than combining with it.
			LuaFramework.Delegates.NotifierInt arg0 = (LuaFramework.Delegates.NotifierInt)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierInt>(L, 2);
			obj.Intback = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Intback on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_GOIntback(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AniBase obj = (LuaFramework.AniBase)o;
			// Same pattern as Intback: the NotifierGOInt built from index 2 overwrites GOIntback.
			LuaFramework.Delegates.NotifierGOInt arg0 = (LuaFramework.Delegates.NotifierGOInt)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierGOInt>(L, 2);
			obj.GOIntback = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GOIntback on a nil value");
		}
	}
}
