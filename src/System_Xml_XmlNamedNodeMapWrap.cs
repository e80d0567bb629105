/*
 * Exposes System.Xml.XmlNamedNodeMap to Lua scripts. Register declares the class with
 * System.Object as its base and binds each Lua-visible name to a static callback. Each callback
 * reads the map from stack slot 1 and any arguments from later slots, then calls the matching .NET
 * member. It pushes the single result and returns 1, which tells Lua how many values were
 * returned. Managed exceptions are caught and passed to toluaL_exception, so they do not cross
 * into native Lua code.
 */
using System;
using LuaInterface;

public class System_Xml_XmlNamedNodeMapWrap
{
	public static void Register(LuaState L) 
	{
		// Every RegFunction and RegVar call up to EndClass attaches to the class opened here, so
		// new registrations must stay between these two calls.
		L.BeginClass(typeof(System.Xml.XmlNamedNodeMap), typeof(System.Object));
		L.RegFunction("GetEnumerator", GetEnumerator);
		L.RegFunction("GetNamedItem", GetNamedItem);
		L.RegFunction("Item", Item);
		L.RegFunction("RemoveNamedItem", RemoveNamedItem);
		L.RegFunction("SetNamedItem", SetNamedItem);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes Count read-only from Lua.
		L.RegVar("Count", get_Count, null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a LuaCSFunction callback that native Lua code invokes; every callback
	/// below carries this attribute.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		try
		{
			// Exactly one slot is allowed, the map itself, which a colon call such as
			// map:GetEnumerator() places in slot 1.
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlNamedNodeMap obj = (System.Xml.XmlNamedNodeMap)ToLua.CheckObject<System.Xml.XmlNamedNodeMap>(L, 1);
			System.Collections.IEnumerator o = obj.GetEnumerator();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetNamedItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by stack size. map:GetNamedItem("id") gives 2 slots and calls
			// the name-only overload, while three slots supply a local name and a namespace URI.
			if (count == 2)
			{
				System.Xml.XmlNamedNodeMap obj = (System.Xml.XmlNamedNodeMap)ToLua.CheckObject<System.Xml.XmlNamedNodeMap>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Xml.XmlNode o = obj.GetNamedItem(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Xml.XmlNamedNodeMap obj = (System.Xml.XmlNamedNodeMap)ToLua.CheckObject<System.Xml.XmlNamedNodeMap>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Xml.XmlNode o = obj.GetNamedItem(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as 1 or 4, raises a Lua error that names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlNamedNodeMap.GetNamedItem");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Item(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNamedNodeMap obj = (System.Xml.XmlNamedNodeMap)ToLua.CheckObject<System.Xml.XmlNamedNodeMap>(L, 1);
			// luaL_checknumber returns a double and the cast truncates it, so an index of 1.9
			// reads item 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Xml.XmlNode o = obj.Item(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveNamedItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Dispatch follows the same scheme as GetNamedItem: 2 slots remove by name, 3 remove
			// by local name and namespace URI.
			if (count == 2)
			{
				System.Xml.XmlNamedNodeMap obj = (System.Xml.XmlNamedNodeMap)ToLua.CheckObject<System.Xml.XmlNamedNodeMap>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Xml.XmlNode o = obj.RemoveNamedItem(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Xml.XmlNamedNodeMap obj = (System.Xml.XmlNamedNodeMap)ToLua.CheckObject<System.Xml.XmlNamedNodeMap>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Xml.XmlNode o = obj.RemoveNamedItem(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlNamedNodeMap.RemoveNamedItem");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetNamedItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNamedNodeMap obj = (System.Xml.XmlNamedNodeMap)ToLua.CheckObject<System.Xml.XmlNamedNodeMap>(L, 1);
			System.Xml.XmlNode arg0 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			// XmlNamedNodeMap.SetNamedItem returns the node that had the same name and was
			// replaced, or null if none was replaced; that value is what Lua receives.
			System.Xml.XmlNode o = obj.SetNamedItem(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		// The variable is declared outside the try so the catch block can pass whatever was read
		// from slot 1 to toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check, so a wrong receiver fails at the cast below and is
			// reported through the catch block.
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlNamedNodeMap obj = (System.Xml.XmlNamedNodeMap)o;
			int ret = obj.Count;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}
