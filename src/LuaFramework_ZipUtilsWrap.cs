/*
 * Publishes LuaFramework.ZipUtils to Lua as the static library ZipUtils, with two byte-buffer
 * transforms and four path-based operations. Encode and Decode take one Lua byte buffer and push
 * back the byte array that ZipUtils returns. The four path-based calls take only strings, push
 * back the Boolean result, and choose their overload purely by argument count. Any other count
 * raises a Lua error naming the method, and exceptions from argument reads or from ZipUtils itself
 * are routed through LuaDLL.toluaL_exception.
 */
using System;
using LuaFramework;
using LuaInterface;

public class LuaFramework_ZipUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ZipUtils");
		L.RegFunction("Encode", Encode);
		L.RegFunction("Decode", Decode);
		L.RegFunction("ZipDirectory", ZipDirectory);
		L.RegFunction("ZipFile", ZipFile);
		L.RegFunction("Zip", Zip);
		L.RegFunction("UnZip", UnZip);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Encode(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted; it is read with CheckByteBuffer, and the resulting
			// array goes back to Lua through ToLua.Push.
			ToLua.CheckArgsCount(L, 1);
			System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			System.Byte[] o = LuaFramework.ZipUtils.Encode(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Decode(IntPtr L)
	{
		try
		{
			// Decode follows the same steps as Encode: a one-argument check, a buffer read and a
			// push of the returned array.
			ToLua.CheckArgsCount(L, 1);
			System.Byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			System.Byte[] o = LuaFramework.ZipUtils.Decode(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ZipDirectory(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the count is compared here, never the types. Two arguments call the
			// two-parameter overload, a third selects the three-parameter one, and every position
			// is read with CheckString.
			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean o = LuaFramework.ZipUtils.ZipDirectory(arg0,arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Boolean o = LuaFramework.ZipUtils.ZipDirectory(arg0,arg1,arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ZipUtils.ZipDirectory");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ZipFile(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// ZipFile uses the same count-based dispatch as ZipDirectory, accepting two or three
			// strings.
			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean o = LuaFramework.ZipUtils.ZipFile(arg0,arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Boolean o = LuaFramework.ZipUtils.ZipFile(arg0,arg1,arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ZipUtils.ZipFile");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Zip(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Zip follows the same pattern and accepts two or three strings.
			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean o = LuaFramework.ZipUtils.Zip(arg0,arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Boolean o = LuaFramework.ZipUtils.Zip(arg0,arg1,arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ZipUtils.Zip");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnZip(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// UnZip accepts two or four strings instead of two or three, so a three-argument call
			// falls through to the error below.
			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean o = LuaFramework.ZipUtils.UnZip(arg0,arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				System.Boolean o = LuaFramework.ZipUtils.UnZip(arg0,arg1,arg2,arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// A call with one, three or five arguments lands here, and the message names
				// UnZip.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ZipUtils.UnZip");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
