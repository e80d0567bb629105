/*
 * Exposes System.Xml.XmlAttributeCollection to Lua scripts through the ToLua binding layer.
 * Register files each wrapper below under a Lua name in the class table. When a script calls one,
 * the wrapper reads its arguments from the Lua stack, with the collection always in slot 1, and
 * calls the matching .NET member. It then pushes any result back and returns how many values it
 * pushed. The indexer can be reached two ways: as the get_ItemOf function, or as the read-only
 * "this" variable, which binds the collection to _get_this. Every wrapper turns a thrown .NET
 * exception into a Lua error.
 */
using System;
using LuaInterface;

public class System_Xml_XmlAttributeCollectionWrap
{
	public static void Register(LuaState L)
	{
		// Registration happens between BeginClass and EndClass. XmlNamedNodeMap is given as the
		// base type, and __tostring reuses the shared ToLua.op_ToString instead of a wrapper from
		// this class.
		L.BeginClass(typeof(System.Xml.XmlAttributeCollection), typeof(System.Xml.XmlNamedNodeMap), null);
		L.RegFunction("get_ItemOf", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.get_ItemOf));
		L.RegFunction("Append", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.Append));
		L.RegFunction("CopyTo", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.CopyTo));
		L.RegFunction("InsertAfter", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.InsertAfter));
		L.RegFunction("InsertBefore", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.InsertBefore));
		L.RegFunction("Prepend", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.Prepend));
		L.RegFunction("Remove", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.Remove));
		L.RegFunction("RemoveAll", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.RemoveAll));
		L.RegFunction("RemoveAt", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.RemoveAt));
		L.RegFunction("SetNamedItem", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap.SetNamedItem));
		// "this" gets a getter and a null setter, so scripts can read through it but have no way
		// to assign through it.
		L.RegVar("this", new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap._this), null);
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Each wrapper carries this attribute because it is handed to native Lua as a callback. The
	/// catch block reports a .NET exception to Lua as an error instead of letting it unwind through
	/// the native caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_this(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument, including the collection itself. A count of 2
			// therefore means a single key, and 3 means a local name plus a namespace.
			int count = LuaDLL.lua_gettop(L);
			// The int check runs before the string check, so a numeric key takes the positional
			// branch. The index reaches the .NET indexer unchanged, so it is zero-based: key 0
			// returns the first attribute.
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
				// Casting the Lua double to int truncates toward zero, so 1.9 becomes 1 and -0.5
				// becomes 0.
				int index = (int)LuaDLL.lua_tonumber(L, 2);
				System.Xml.XmlAttribute self = xmlAttributeCollection[index];
				ToLua.PushObject(L, self);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				System.Xml.XmlAttributeCollection xmlAttributeCollection2 = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
				string s = ToLua.ToString(L, 2);
				System.Xml.XmlAttribute self2 = xmlAttributeCollection2[s];
				ToLua.PushObject(L, self2);
				return 1;
			}
			else if (count == 3)
			{
				System.Xml.XmlAttributeCollection xmlAttributeCollection3 = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
				string localName = ToLua.CheckString(L, 2);
				string namespaceURI = ToLua.CheckString(L, 3);
				System.Xml.XmlAttribute self3 = xmlAttributeCollection3[localName, namespaceURI];
				ToLua.PushObject(L, self3);
				return 1;
			}
			else
			{
				// Any other shape of call ends here with a Lua error that names the operator, such
				// as a lone collection or a two-argument call whose key is a boolean.
				return LuaDLL.luaL_throw(L, "invalid arguments to operator method: System.Xml.XmlAttributeCollection.this");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _this(IntPtr L)
	{
		try
		{
			// Copies the collection in slot 1 to the top of the stack, where tolua_bindthis
			// attaches it to the _get_this getter. The one value returned is what bindthis leaves
			// on the stack.
			LuaDLL.lua_pushvalue(L, 1);
			LuaDLL.tolua_bindthis(L, new LuaCSFunction(System_Xml_XmlAttributeCollectionWrap._get_this), null);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemOf(IntPtr L)
	{
		try
		{
			// This is the same overload dispatch as _get_this, reached as an ordinary method call.
			// The two bodies match apart from the error text, so a change to one should be made to
			// both.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				System.Xml.XmlAttributeCollection self = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
				int index = (int)LuaDLL.lua_tonumber(L, 2);
				System.Xml.XmlAttribute o = self[index];
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				System.Xml.XmlAttributeCollection self2 = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
				string s = ToLua.ToString(L, 2);
				System.Xml.XmlAttribute o2 = self2[s];
				ToLua.PushObject(L, o2);
				return 1;
			}
			else if (count == 3)
			{
				System.Xml.XmlAttributeCollection self3 = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
				string localName = ToLua.CheckString(L, 2);
				string namespaceURI = ToLua.CheckString(L, 3);
				System.Xml.XmlAttribute o3 = self3[localName, namespaceURI];
				ToLua.PushObject(L, o3);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlAttributeCollection.get_ItemOf");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Append(IntPtr L)
	{
		try
		{
			// CheckArgsCount requires exactly the collection plus the attribute. The value pushed
			// is the attribute that Append returns.
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			System.Xml.XmlAttribute newNode = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 2);
			System.Xml.XmlAttribute o = xmlAttributeCollection.Append(newNode);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			// CheckObjectArray converts Lua argument 2 into an XmlAttribute[], and CopyTo fills it
			// starting at the truncated index from argument 3.
			System.Xml.XmlAttribute[] array = ToLua.CheckObjectArray<System.Xml.XmlAttribute>(L, 2);
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			xmlAttributeCollection.CopyTo(array, index);
			// CopyTo yields nothing, so the wrapper reports zero results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InsertAfter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			System.Xml.XmlAttribute newNode = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 2);
			System.Xml.XmlAttribute refNode = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 3);
			// The stack order is the .NET parameter order: the new attribute comes from slot 2 and
			// the reference attribute from slot 3. The inserted attribute is pushed back.
			System.Xml.XmlAttribute o = xmlAttributeCollection.InsertAfter(newNode, refNode);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InsertBefore(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			System.Xml.XmlAttribute newNode = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 2);
			System.Xml.XmlAttribute refNode = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 3);
			// InsertBefore uses the same slot layout as InsertAfter; only the .NET call differs.
			System.Xml.XmlAttribute o = xmlAttributeCollection.InsertBefore(newNode, refNode);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Prepend(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			System.Xml.XmlAttribute newNode = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 2);
			// Prepend mirrors Append, and the attribute it returns is pushed back.
			System.Xml.XmlAttribute o = xmlAttributeCollection.Prepend(newNode);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Remove(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			System.Xml.XmlAttribute oldNode = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 2);
			// The attribute returned by Remove is pushed, letting the script keep hold of the
			// detached node.
			System.Xml.XmlAttribute o = xmlAttributeCollection.Remove(oldNode);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			// RemoveAll returns nothing, so no value is pushed and the wrapper returns 0.
			xmlAttributeCollection.RemoveAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			// luaL_checknumber raises a Lua error for a non-number argument, and the value is
			// truncated like the indexer key. For example, 0 removes the first attribute and 2.5
			// removes the third.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Xml.XmlAttribute o = xmlAttributeCollection.RemoveAt(index);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNamedItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttributeCollection xmlAttributeCollection = (System.Xml.XmlAttributeCollection)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlAttributeCollection));
			// Accepts any XmlNode, not only an XmlAttribute, matching the .NET signature. The
			// result is pushed typed as XmlNode.
			System.Xml.XmlNode node = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode o = xmlAttributeCollection.SetNamedItem(node);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
