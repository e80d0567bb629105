/*
 * Binds TimerManager for Lua, with ManagerBase as its base. BorrowTimer hands a Timer back to Lua
 * and ReturnTimer takes one back, alongside equality and string conversion.
 */
using System;
using LuaInterface;

public class LuaFramework_TimerManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TimerManager), typeof(LuaFramework.ManagerBase), null);
		L.RegFunction("BorrowTimer", new LuaCSFunction(BorrowTimer));
		L.RegFunction("ReturnTimer", new LuaCSFunction(ReturnTimer));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BorrowTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.TimerManager obj = (LuaFramework.TimerManager)ToLua.CheckObject<LuaFramework.TimerManager>(L, 1);
			// Lua numbers arrive as doubles. Argument 2 is narrowed to float and argument 3 is
			// cast to int, which truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			LuaFramework.Timer o = obj.BorrowTimer(arg0, arg1);
			// The cast to UnityEngine.Object selects the Push overload for Unity objects; the one
			// pushed value is the borrowed Timer.
			ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReturnTimer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TimerManager obj = (LuaFramework.TimerManager)ToLua.CheckObject<LuaFramework.TimerManager>(L, 1);
			// CheckObject<Timer> raises a Lua error if argument 2 is not a Timer.
			LuaFramework.Timer arg0 = (LuaFramework.Timer)ToLua.CheckObject<LuaFramework.Timer>(L, 2);
			obj.ReturnTimer(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object a1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object a2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool o = a1 == a2;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
