/*
 * Binds LuaFramework.NotificationCore for Lua. Observers can be added, removed or queried either
 * as Lua functions or as C# NotifierParamsObject delegates. Each overloaded method inspects the
 * argument types on the stack to pick the matching C# overload. It tests the Lua function form
 * first and raises a Lua error when neither form matches. ObserverExisted takes the handler before
 * the name, while AddObserver and RemoveObserver take the name first.
 */
using System;
using LuaInterface;

public class LuaFramework_NotificationCoreWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.NotificationCore), typeof(System.Object));
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("ObserverExisted", ObserverExisted);
		L.RegFunction("AddObserver", AddObserver);
		L.RegFunction("RemoveObserver", RemoveObserver);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.NotificationCore obj = (LuaFramework.NotificationCore)ToLua.CheckObject<LuaFramework.NotificationCore>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ObserverExisted(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes<LuaFunction, String>(L, 2) tests slot 2 as a function and slot 3 as a
			// string, so a call like core:ObserverExisted(fn, "evt") takes this branch.
			if (count == 3 && TypeChecker.CheckTypes<LuaInterface.LuaFunction, System.String>(L, 2))
			{
				LuaFramework.NotificationCore obj = (LuaFramework.NotificationCore)ToLua.CheckObject<LuaFramework.NotificationCore>(L, 1);
				// The types were already verified, so the unchecked To* readers are enough here.
				LuaInterface.LuaFunction arg0 = ToLua.ToLuaFunction(L, 2);
				System.String arg1 = ToLua.ToString(L, 3);
				bool o = obj.ObserverExisted(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<LuaFramework.Delegates.NotifierParamsObject, System.String>(L, 2))
			{
				// This branch is reached when slot 2 holds a NotifierParamsObject delegate instead
				// of a Lua function; ToObject plus a cast recovers it.
				LuaFramework.NotificationCore obj = (LuaFramework.NotificationCore)ToLua.CheckObject<LuaFramework.NotificationCore>(L, 1);
				LuaFramework.Delegates.NotifierParamsObject arg0 = (LuaFramework.Delegates.NotifierParamsObject)ToLua.ToObject(L, 2);
				System.String arg1 = ToLua.ToString(L, 3);
				bool o = obj.ObserverExisted(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.NotificationCore.ObserverExisted");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddObserver(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only slot 3 is type-tested. The name at slot 2 is checked by CheckString inside the
			// branch, so a non-string name raises an error there rather than trying the other
			// overload.
			if (count == 3 && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 3))
			{
				LuaFramework.NotificationCore obj = (LuaFramework.NotificationCore)ToLua.CheckObject<LuaFramework.NotificationCore>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction arg1 = ToLua.ToLuaFunction(L, 3);
				obj.AddObserver(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<LuaFramework.Delegates.NotifierParamsObject>(L, 3))
			{
				LuaFramework.NotificationCore obj = (LuaFramework.NotificationCore)ToLua.CheckObject<LuaFramework.NotificationCore>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// Reached only when slot 3 holds a NotifierParamsObject delegate, so the cast
				// matches the type just tested.
				LuaFramework.Delegates.NotifierParamsObject arg1 = (LuaFramework.Delegates.NotifierParamsObject)ToLua.ToObject(L, 3);
				obj.AddObserver(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.NotificationCore.AddObserver");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveObserver(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Same dispatch as AddObserver: a Lua function at slot 3 is tried first, then a
			// delegate.
			if (count == 3 && TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 3))
			{
				LuaFramework.NotificationCore obj = (LuaFramework.NotificationCore)ToLua.CheckObject<LuaFramework.NotificationCore>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaInterface.LuaFunction arg1 = ToLua.ToLuaFunction(L, 3);
				obj.RemoveObserver(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<LuaFramework.Delegates.NotifierParamsObject>(L, 3))
			{
				LuaFramework.NotificationCore obj = (LuaFramework.NotificationCore)ToLua.CheckObject<LuaFramework.NotificationCore>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				LuaFramework.Delegates.NotifierParamsObject arg1 = (LuaFramework.Delegates.NotifierParamsObject)ToLua.ToObject(L, 3);
				obj.RemoveObserver(arg0, arg1);
				return 0;
			}
			else
			{
				// A wrong count, or a handler of neither type such as a table at slot 3, ends in
				// this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.NotificationCore.RemoveObserver");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
