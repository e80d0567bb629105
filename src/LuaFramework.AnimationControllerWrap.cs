/*
 * Binds LuaFramework.AnimationController to Lua through ToLua. Register declares it under
 * MonoBehaviour and maps Play, PlayOverForAnimEvent, equality, tostring and three fields to the
 * static callbacks below: aniName plus the PlayOver and PlayBreak notifiers. Play is the only
 * overloaded entry and is dispatched by how many arguments Lua passed. The notifier fields let Lua
 * read or replace the delegates stored on the controller. Each callback reads the controller from
 * stack index 1, performs one member access, turns any exception into a Lua error, and returns the
 * number of values it pushed.
 */
using System;
using LuaInterface;

public class LuaFramework_AnimationControllerWrap
{
	public LuaFramework_AnimationControllerWrap()
	{
	}
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.AnimationController), typeof(UnityEngine.MonoBehaviour), (string)null);
		L.RegFunction("Play", Play);
		L.RegFunction("PlayOverForAnimEvent", PlayOverForAnimEvent);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("aniName", get_aniName, set_aniName);
		L.RegVar("PlayOver", get_PlayOver, set_PlayOver);
		L.RegVar("PlayBreak", get_PlayBreak, set_PlayBreak);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		try
		{
			// The overload is chosen purely by argument count. Play(self) calls the parameterless
			// Play, and Play(self, name) calls Play(string), where the second argument must be a
			// string.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				LuaFramework.AnimationController obj = (LuaFramework.AnimationController)ToLua.CheckObject<LuaFramework.AnimationController>(L, 1);
				obj.Play();
				return 0;
			}
			else if (count == 2)
			{
				LuaFramework.AnimationController obj = (LuaFramework.AnimationController)ToLua.CheckObject<LuaFramework.AnimationController>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.Play(arg0);
				return 0;
			}
			// Zero arguments, or three or more, fall through to this error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.AnimationController.Play");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayOverForAnimEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.AnimationController obj = (LuaFramework.AnimationController)ToLua.CheckObject<LuaFramework.AnimationController>(L, 1);
			// PlayOverForAnimEvent takes only the controller at index 1 and pushes nothing back.
			obj.PlayOverForAnimEvent();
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
			// Unity's Object == is used, under which a destroyed controller compares equal to
			// null. Arguments of other types fail the cast above and become a Lua error.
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
	private static int get_aniName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AnimationController obj = (LuaFramework.AnimationController)o;
			string ret = obj.aniName;
			// The field's string is pushed as is, giving one result.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index aniName on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PlayOver(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AnimationController obj = (LuaFramework.AnimationController)o;
			LuaFramework.Delegates.Notifier ret = obj.PlayOver;
			// Pushes the stored Notifier so Lua can see which delegate is currently attached.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayOver on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PlayBreak(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AnimationController obj = (LuaFramework.AnimationController)o;
			LuaFramework.Delegates.Notifier ret = obj.PlayBreak;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayBreak on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_aniName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AnimationController obj = (LuaFramework.AnimationController)o;
			// The new name is read from index 2 with CheckString, which raises a Lua error on a
			// value of the wrong type.
			string arg0 = ToLua.CheckString(L, 2);
			obj.aniName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index aniName on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PlayOver(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AnimationController obj = (LuaFramework.AnimationController)o;
			// CheckDelegate converts the value at index 2 into a Notifier, and the assignment
			// replaces any delegate already stored rather than adding to it.
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			obj.PlayOver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayOver on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PlayBreak(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.AnimationController obj = (LuaFramework.AnimationController)o;
			// Same as PlayOver: PlayBreak is overwritten with the Notifier built from index 2.
			LuaFramework.Delegates.Notifier arg0 = (LuaFramework.Delegates.Notifier)ToLua.CheckDelegate<LuaFramework.Delegates.Notifier>(L, 2);
			obj.PlayBreak = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlayBreak on a nil value");
		}
	}
}
