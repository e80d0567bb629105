/*
 * Exposes LuaFramework.GameObjectPool to Lua through tolua. Register binds Lua names to the static
 * callbacks, including New as the constructor. Each callback unpacks the Lua stack, calls the pool
 * and pushes any result. New and Get choose an overload from how many arguments Lua passed, and
 * each callback turns .NET exceptions into Lua errors.
 */
using LuaInterface;
using System;
using UnityEngine;

public class LuaFramework_GameObjectPoolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.GameObjectPool), typeof(object), null);
		L.RegFunction("Dispose", new LuaCSFunction(Dispose));
		L.RegFunction("Clear", new LuaCSFunction(Clear));
		L.RegFunction("Get", new LuaCSFunction(Get));
		L.RegFunction("Return", new LuaCSFunction(Return));
		// New is a plain function called as GameObjectPool.New(...) with no self, so its arguments
		// start at index 1.
		L.RegFunction("New", new LuaCSFunction(_CreateLuaFramework_GameObjectPool));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("poolName", new LuaCSFunction(get_poolName), new LuaCSFunction(set_poolName));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_GameObjectPool(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// With three arguments (name, prefab and root), both trailing numeric parameters
			// default to 0.
			if (count == 3)
			{
				string poolName = ToLua.CheckString(L, 1);
				GameObject prefab = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
				Transform root = (Transform)ToLua.CheckObject<Transform>(L, 3);
				LuaFramework.GameObjectPool o = new LuaFramework.GameObjectPool(poolName, prefab, root, 0, 0);
				ToLua.PushObject(L, o);
				return 1;
			}
			// With four arguments, the fourth fills the first numeric parameter and the last stays
			// 0. For example, New("fx", prefab, root, 8) constructs GameObjectPool("fx", prefab,
			// root, 8, 0).
			if (count == 4)
			{
				string poolName2 = ToLua.CheckString(L, 1);
				GameObject prefab2 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
				Transform root2 = (Transform)ToLua.CheckObject<Transform>(L, 3);
				int num2 = (int)LuaDLL.luaL_checknumber(L, 4);
				LuaFramework.GameObjectPool o2 = new LuaFramework.GameObjectPool(poolName2, prefab2, root2, num2, 0);
				ToLua.PushObject(L, o2);
				return 1;
			}
			if (count == 5)
			{
				string poolName3 = ToLua.CheckString(L, 1);
				GameObject prefab3 = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
				Transform root3 = (Transform)ToLua.CheckObject<Transform>(L, 3);
				int initCount = (int)LuaDLL.luaL_checknumber(L, 4);
				// The cast truncates both numbers to int, so 4.7 becomes 4.
				int num3 = (int)LuaDLL.luaL_checknumber(L, 5);
				LuaFramework.GameObjectPool o3 = new LuaFramework.GameObjectPool(poolName3, prefab3, root3, initCount, num3);
				ToLua.PushObject(L, o3);
				return 1;
			}
			// Any other count, such as two or six arguments, raises a Lua error instead of
			// constructing a pool.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.GameObjectPool.New");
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
			ToLua.CheckArgsCount(L, 1);
			object obj = ToLua.CheckObject<LuaFramework.GameObjectPool>(L, 1);
			((LuaFramework.GameObjectPool)obj).Dispose();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			object obj = ToLua.CheckObject<LuaFramework.GameObjectPool>(L, 1);
			((LuaFramework.GameObjectPool)obj).Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// A lone self passes a null parent to Get. With a second argument, it must be a
			// Transform, and it is passed as the parent instead.
			if (count == 1)
			{
				object obj = ToLua.CheckObject<LuaFramework.GameObjectPool>(L, 1);
				GameObject o = ((LuaFramework.GameObjectPool)obj).Get(null);
				ToLua.PushSealed(L, o);
				return 1;
			}
			if (count == 2)
			{
				object obj2 = ToLua.CheckObject<LuaFramework.GameObjectPool>(L, 1);
				Transform parent = (Transform)ToLua.CheckObject<Transform>(L, 2);
				GameObject o2 = ((LuaFramework.GameObjectPool)obj2).Get(parent);
				ToLua.PushSealed(L, o2);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.GameObjectPool.Get");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Return(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			object obj = ToLua.CheckObject<LuaFramework.GameObjectPool>(L, 1);
			// The GameObject being returned goes through the non-generic CheckObject with an
			// explicit GameObject type, as the prefab does in New.
			GameObject go = (GameObject)ToLua.CheckObject(L, 2, typeof(GameObject));
			((LuaFramework.GameObjectPool)obj).Return(go);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_poolName(IntPtr L)
	{
		object obj = null;
		try
		{
			// As in the other getters, a nil self leaves obj null, and the catch reports the
			// nil-index message.
			obj = ToLua.ToObject(L, 1);
			LuaFramework.GameObjectPool gameObjectPool = (LuaFramework.GameObjectPool)obj;
			string poolName = gameObjectPool.poolName;
			LuaDLL.lua_pushstring(L, poolName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index poolName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_poolName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.GameObjectPool gameObjectPool = (LuaFramework.GameObjectPool)obj;
			// A non-string value at index 2 raises a Lua error before the name is changed.
			string poolName = ToLua.CheckString(L, 2);
			gameObjectPool.poolName = poolName;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index poolName on a nil value");
		}
	}
}
