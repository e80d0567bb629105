/*
 * Exposes the LuaFramework Facade to Lua through tolua. Register binds each Lua name to one of the
 * static callbacks below. Each callback reads its arguments from the Lua stack, forwards them to
 * the Facade and pushes any result back. Instance methods expect the Facade as argument 1, as
 * Lua's colon syntax passes it, so argument counts include it. Each callback returns how many
 * values it pushed, and catches any .NET exception and turns it into a Lua error so it does not
 * cross the native boundary.
 */
using System;
using LuaFramework;
using LuaInterface;
using UnityEngine;

public class LuaFramework_FacadeWrap
{
	public static void Register(LuaState L)
	{
		// Everything is registered between BeginClass and EndClass. Instance, hasInstance and
		// destroyed get a null setter, so Lua can read them but not assign them, while the four
		// core fields can be both read and assigned.
		L.BeginClass(typeof(Facade), typeof(object), null);
		L.RegFunction("DisposeInstance", new LuaCSFunction(DisposeInstance));
		L.RegFunction("Dispose", new LuaCSFunction(Dispose));
		L.RegFunction("GC", new LuaCSFunction(GC));
		L.RegFunction("CreateChild", new LuaCSFunction(CreateChild));
		L.RegFunction("SendCommand", new LuaCSFunction(SendCommand));
		L.RegFunction("RemoveController", new LuaCSFunction(RemoveController));
		L.RegFunction("PostNotification", new LuaCSFunction(PostNotification));
		L.RegFunction("AddObserver", new LuaCSFunction(AddObserver));
		L.RegFunction("RemoveObserver", new LuaCSFunction(RemoveObserver));
		L.RegFunction("ContainManager", new LuaCSFunction(ContainManager));
		L.RegFunction("GetManager", new LuaCSFunction(GetManager));
		L.RegFunction("RemoveManager", new LuaCSFunction(RemoveManager));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("notificationCore", new LuaCSFunction(get_notificationCore), new LuaCSFunction(set_notificationCore));
		L.RegVar("proxyCore", new LuaCSFunction(get_proxyCore), new LuaCSFunction(set_proxyCore));
		L.RegVar("controllerCore", new LuaCSFunction(get_controllerCore), new LuaCSFunction(set_controllerCore));
		L.RegVar("viewCore", new LuaCSFunction(get_viewCore), new LuaCSFunction(set_viewCore));
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.RegVar("hasInstance", new LuaCSFunction(get_hasInstance), null);
		L.RegVar("destroyed", new LuaCSFunction(get_destroyed), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets the static method be handed to native Lua as a function pointer
	/// under AOT builds such as IL2CPP, and every callback here carries it. DisposeInstance is
	/// static and takes no self, so CheckArgsCount(L, 0) rejects any argument at all.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisposeInstance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Facade.DisposeInstance();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		try
		{
			// The only argument is the Facade itself, as in facade:Dispose().
			ToLua.CheckArgsCount(L, 1);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			((Facade)obj).Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GC(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			((Facade)obj).GC();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string text = ToLua.CheckString(L, 2);
			// GameObject is a sealed type, so the result is pushed with PushSealed, and one value
			// is returned to Lua.
			GameObject o = ((Facade)obj).CreateChild(text);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendCommand(IntPtr L)
	{
		try
		{
			// SendCommand takes a variable argument list, so the count is read from the stack top
			// instead of being checked. For facade:SendCommand("Load", 2, a, b) the top is 5:
			// self, name, slot and two extras. ToParamsObject then collects count - 3 = 2 values
			// starting at index 4. With no extras the array is empty.
			int count = LuaDLL.lua_gettop(L);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string commandName = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 2.9 becomes
			// 2 and -1.5 becomes -1. A non-number raises a Lua error.
			int laneSlot = (int)LuaDLL.luaL_checknumber(L, 3);
			object[] args = ToLua.ToParamsObject(L, 4, count - 3);
			object o = ((Facade)obj).SendCommand(commandName, laneSlot, args);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveController(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string name = ToLua.CheckString(L, 2);
			((Facade)obj).RemoveController(name);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PostNotification(IntPtr L)
	{
		try
		{
			// Uses the same variadic scheme with one fewer fixed argument: extras start at index 3
			// and number count - 2. For example, a top of 4 gives two payload values.
			int count = LuaDLL.lua_gettop(L);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string notificationName = ToLua.CheckString(L, 2);
			object[] args = ToLua.ToParamsObject(L, 3, count - 2);
			((Facade)obj).PostNotification(notificationName, args);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddObserver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string text = ToLua.CheckString(L, 2);
			// The Lua function at index 3 is converted into a NotifierParamsObject delegate, so
			// the Facade can invoke it from C#.
			LuaFramework.Delegates.NotifierParamsObject notifyMethod = (LuaFramework.Delegates.NotifierParamsObject)(object)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierParamsObject>(L, 3);
			((Facade)obj).AddObserver(text, notifyMethod);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveObserver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string notificationName = ToLua.CheckString(L, 2);
			// The Lua function is turned into a delegate the same way as in AddObserver. Whether
			// it matches one added earlier is decided by Facade.RemoveObserver.
			LuaFramework.Delegates.NotifierParamsObject notifyMethod = (LuaFramework.Delegates.NotifierParamsObject)(object)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierParamsObject>(L, 3);
			((Facade)obj).RemoveObserver(notificationName, notifyMethod);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string name = ToLua.CheckString(L, 2);
			bool b = ((Facade)obj).ContainManager(name);
			// The C# bool reaches Lua as a Lua boolean, so scripts get true or false rather than a
			// number.
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string type = ToLua.CheckString(L, 2);
			ManagerBase o = ((Facade)obj).GetManager(type);
			// The general Push overload is used here because the result is typed as ManagerBase
			// rather than as a sealed type.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveManager(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			object obj = ToLua.CheckObject<Facade>(L, 1);
			string managerName = ToLua.CheckString(L, 2);
			((Facade)obj).RemoveManager(managerName);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_notificationCore(IntPtr L)
	{
		// obj is declared outside the try so the catch can still see it. ToObject does not
		// type-check argument 1. If that argument is nil, obj stays null and reading the field
		// throws. The catch then hands toluaL_exception both the null obj and the nil-index
		// message for the error it raises. The other getters and setters follow the same pattern.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			NotificationCore notificationCore = facade.notificationCore;
			ToLua.PushObject(L, notificationCore);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index notificationCore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_proxyCore(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			ProxyCore proxyCore = facade.proxyCore;
			ToLua.PushObject(L, proxyCore);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index proxyCore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_controllerCore(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			ControllerCore controllerCore = facade.controllerCore;
			ToLua.PushObject(L, controllerCore);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index controllerCore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_viewCore(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			ViewCore viewCore = facade.viewCore;
			ToLua.PushObject(L, viewCore);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index viewCore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so no stack argument is read and the singleton is pushed
			// directly.
			ToLua.PushObject(L, Facade.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hasInstance(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, Facade.hasInstance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_destroyed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			bool b = facade.destroyed;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index destroyed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_notificationCore(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			// Setters read the target from index 1 and the new value from index 2, which
			// CheckObject requires to be a NotificationCore. The three setters below use the same
			// layout with their own core types.
			NotificationCore notificationCore = (NotificationCore)ToLua.CheckObject<NotificationCore>(L, 2);
			facade.notificationCore = notificationCore;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index notificationCore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_proxyCore(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			ProxyCore proxyCore = (ProxyCore)ToLua.CheckObject<ProxyCore>(L, 2);
			facade.proxyCore = proxyCore;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index proxyCore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_controllerCore(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			ControllerCore controllerCore = (ControllerCore)ToLua.CheckObject<ControllerCore>(L, 2);
			facade.controllerCore = controllerCore;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index controllerCore on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_viewCore(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			Facade facade = (Facade)obj;
			ViewCore viewCore = (ViewCore)ToLua.CheckObject<ViewCore>(L, 2);
			facade.viewCore = viewCore;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index viewCore on a nil value");
		}
	}
}
