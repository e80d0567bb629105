/*
 * Binds ThreadManager for Lua, registering AddEvent plus equality and string conversion on a class
 * table whose base is ManagerBase.
 */
using System;
using LuaInterface;

public class LuaFramework_ThreadManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ThreadManager), typeof(LuaFramework.ManagerBase), null);
		L.RegFunction("AddEvent", new LuaCSFunction(AddEvent));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddEvent(IntPtr L)
	{
		try
		{
			// Takes three values: the manager, a ThreadEvent object, and a value converted to
			// Action<NotiData>. Any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.ThreadManager obj = (LuaFramework.ThreadManager)ToLua.CheckObject<LuaFramework.ThreadManager>(L, 1);
			ThreadEvent arg0 = (ThreadEvent)ToLua.CheckObject<ThreadEvent>(L, 2);
			Action<NotiData> arg1 = (Action<NotiData>)ToLua.CheckDelegate<Action<NotiData>>(L, 3);
			obj.AddEvent(arg0, arg1);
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
            // Unity's == makes a destroyed object equal to nil, and the result is the single
            // boolean returned to Lua.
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
