/*
 * Exposes four LuaFramework.XmlUtils methods to Lua as the static library XmlUtils, and Register
 * must run against a LuaState before scripts can call them. Each callback reads its arguments from
 * the Lua stack, calls the matching XmlUtils method, pushes the single result back and returns 1,
 * the number of values left for Lua. Any exception raised in between goes to
 * LuaDLL.toluaL_exception, whose result is returned, instead of escaping the callback.
 */
using System;
using System.Xml;
using LuaFramework;
using LuaInterface;

public class LuaFramework_XmlUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("XmlUtils");
		L.RegFunction("LoadXml", LoadXml);
		L.RegFunction("GetNodeList", GetNodeList);
		L.RegFunction("GetNode", GetNode);
		L.RegFunction("GetNodeAttributeValue", GetNodeAttributeValue);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadXml(IntPtr L)
	{
		try
		{
			// Exactly two strings are required, both passed straight to XmlUtils.LoadXml.
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.Xml.XmlDocument o = LuaFramework.XmlUtils.LoadXml(arg0,arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNodeList(IntPtr L)
	{
		try
		{
			// The argument count picks the overload: one value means an XmlNode, and two mean a
			// node list or document followed by an index.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Xml.XmlNode arg0 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
				System.Xml.XmlNodeList o = LuaFramework.XmlUtils.GetNodeList(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.Xml.XmlNodeList, System.Int32>(L, 1))
			{
				System.Xml.XmlNodeList arg0 = (System.Xml.XmlNodeList)ToLua.ToObject(L, 1);
				System.Int32 arg1 = (int)LuaDLL.lua_tonumber(L, 2);
				System.Xml.XmlNodeList o = LuaFramework.XmlUtils.GetNodeList(arg0,arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.Xml.XmlDocument, System.Int32>(L, 1))
			{
				System.Xml.XmlDocument arg0 = (System.Xml.XmlDocument)ToLua.ToObject(L, 1);
				System.Int32 arg1 = (int)LuaDLL.lua_tonumber(L, 2);
				System.Xml.XmlNodeList o = LuaFramework.XmlUtils.GetNodeList(arg0,arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count, or two arguments of other types, ends here with an error naming
				// the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.XmlUtils.GetNodeList");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNodeList arg0 = (System.Xml.XmlNodeList)ToLua.CheckObject<System.Xml.XmlNodeList>(L, 1);
			// No type test runs before this read, so luaL_checknumber does the checking that
			// TypeChecker does in GetNodeList.
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Xml.XmlNode o = LuaFramework.XmlUtils.GetNode(arg0,arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNodeAttributeValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode arg0 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.String o = LuaFramework.XmlUtils.GetNodeAttributeValue(arg0,arg1);
			// The returned string goes back to Lua as a Lua string rather than as a wrapped
			// object.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
