/*
 * Exposes TextLink to Lua through the tolua binding. Register opens a class table for TextLink
 * with MonoBehaviour as its base, adds two methods, equality, string conversion and a read-write
 * SetOnClickLinkBack field, then closes the table. Each callback reads its arguments from the Lua
 * stack with the receiver at index 1 and calls the matching C# member. It returns how many values
 * it pushed back. Any exception is turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class LuaFramework_TextLinkWrap
{
	public static void Register(LuaState L)
	{
		// All Reg calls must fall between BeginClass and EndClass so they land in this class
		// table.
		L.BeginClass(typeof(LuaFramework.TextLink), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("CreateLink", new LuaCSFunction(CreateLink)); 
		L.RegFunction("OnClickTableViewItem", new LuaCSFunction(OnClickTableViewItem));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The getter and setter pair lets Lua read and assign the callback as if it were a plain
		// field.
		L.RegVar("SetOnClickLinkBack", new LuaCSFunction(get_SetOnClickLinkBack), new LuaCSFunction(set_SetOnClickLinkBack));
		L.EndClass();
	}

	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateLink(IntPtr L)
	{
		try
		{
			// Exactly two values are expected, the TextLink receiver and the boolean; any other
			// count raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TextLink obj = (LuaFramework.TextLink)ToLua.CheckObject<LuaFramework.TextLink>(L, 1);
			bool bool0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.CreateLink(bool0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnClickTableViewItem(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TextLink obj = (LuaFramework.TextLink)ToLua.CheckObject<LuaFramework.TextLink>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.OnClickTableViewItem(arg0);
			return 0;
		} catch (Exception e) {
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
            // Unity's overloaded == is used, so a destroyed object compares equal to nil.
            bool o = a1 == a2;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SetOnClickLinkBack(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            // ToObject does no type check, so a nil or non-TextLink receiver makes the cast or the
            // field read throw, and the catch reports it.
            LuaFramework.TextLink obj = (LuaFramework.TextLink)o;
            LuaFramework.Delegates.NotifierGO ret = obj.SetOnClickLinkBack;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetOnClickLinkBack on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_SetOnClickLinkBack(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TextLink obj = (LuaFramework.TextLink)o;
            LuaFramework.Delegates.NotifierGO arg0 = (LuaFramework.Delegates.NotifierGO)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierGO>(L, 2);
            obj.SetOnClickLinkBack = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetOnClickLinkBack on a nil value");
        }
    }
}
