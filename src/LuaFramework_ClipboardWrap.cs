/*
 * Gives Lua a constructor for LuaFramework.Clipboard and its static CopyTextToClipboard method.
 * Each callback validates the stack, calls the C# code and converts exceptions into Lua errors.
 */
using System;
using LuaInterface;

public class LuaFramework_ClipboardWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.Clipboard), typeof(object), null);
		L.RegFunction("CopyTextToClipboard", new LuaCSFunction(LuaFramework_ClipboardWrap.CopyTextToClipboard));
		L.RegFunction("New", new LuaCSFunction(LuaFramework_ClipboardWrap._CreateLuaFramework_Clipboard));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_Clipboard(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The constructor accepts no arguments, and any argument raises a Lua error.
			if (count == 0)
			{
				LuaFramework.Clipboard obj = new LuaFramework.Clipboard();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.Clipboard.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyTextToClipboard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckString raises a Lua error when the single argument is not string-compatible, so
			// the C# method is never reached with bad input. The callback returns 0 because it
			// pushes nothing.
			string text0 = ToLua.CheckString(L, 1);
			LuaFramework.Clipboard.CopyTextToClipboard(text0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
