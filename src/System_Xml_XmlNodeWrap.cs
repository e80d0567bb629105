/*
 * Exposes System.Xml.XmlNode to Lua scripts through the ToLua binding layer. Register declares the
 * class with System.Object as its base and maps each Lua-visible method name and property to one
 * static callback in this class. RegVar entries pass null as the setter for properties Lua may
 * only read. Each callback reads its arguments from the Lua stack, with the receiver node at index
 * 1, calls the matching XmlNode member, pushes any result and returns how many values it pushed.
 * Every callback catches managed exceptions and hands them to toluaL_exception, so errors reach
 * Lua as Lua errors instead of unwinding through native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no fields or state; every callback works only through the IntPtr Lua state it is given, so
/// the same methods serve any LuaState that Register has been run on.
/// </summary>
public class System_Xml_XmlNodeWrap
{
	/// <summary>
	/// All RegFunction and RegVar calls must sit between BeginClass and EndClass so they land on
	/// the XmlNode class table. None of these callbacks is reachable from Lua until this has run on
	/// that LuaState.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Xml.XmlNode), typeof(System.Object));
		L.RegFunction("get_Item", new LuaCSFunction(System_Xml_XmlNodeWrap.get_Item));
		L.RegFunction("AppendChild", new LuaCSFunction(System_Xml_XmlNodeWrap.AppendChild));
		L.RegFunction("Clone", new LuaCSFunction(System_Xml_XmlNodeWrap.Clone));
		L.RegFunction("CloneNode", new LuaCSFunction(System_Xml_XmlNodeWrap.CloneNode));
		L.RegFunction("CreateNavigator", new LuaCSFunction(System_Xml_XmlNodeWrap.CreateNavigator));
		L.RegFunction("GetEnumerator", new LuaCSFunction(System_Xml_XmlNodeWrap.GetEnumerator));
		L.RegFunction("GetNamespaceOfPrefix", new LuaCSFunction(System_Xml_XmlNodeWrap.GetNamespaceOfPrefix));
		L.RegFunction("GetPrefixOfNamespace", new LuaCSFunction(System_Xml_XmlNodeWrap.GetPrefixOfNamespace));
		L.RegFunction("InsertAfter", new LuaCSFunction(System_Xml_XmlNodeWrap.InsertAfter));
		L.RegFunction("InsertBefore", new LuaCSFunction(System_Xml_XmlNodeWrap.InsertBefore));
		L.RegFunction("Normalize", new LuaCSFunction(System_Xml_XmlNodeWrap.Normalize));
		L.RegFunction("PrependChild", new LuaCSFunction(System_Xml_XmlNodeWrap.PrependChild));
		L.RegFunction("RemoveAll", new LuaCSFunction(System_Xml_XmlNodeWrap.RemoveAll));
		L.RegFunction("RemoveChild", new LuaCSFunction(System_Xml_XmlNodeWrap.RemoveChild));
		L.RegFunction("ReplaceChild", new LuaCSFunction(System_Xml_XmlNodeWrap.ReplaceChild));
		L.RegFunction("SelectNodes", new LuaCSFunction(System_Xml_XmlNodeWrap.SelectNodes));
		L.RegFunction("SelectSingleNode", new LuaCSFunction(System_Xml_XmlNodeWrap.SelectSingleNode));
		L.RegFunction("Supports", new LuaCSFunction(System_Xml_XmlNodeWrap.Supports));
		L.RegFunction("WriteContentTo", new LuaCSFunction(System_Xml_XmlNodeWrap.WriteContentTo));
		L.RegFunction("WriteTo", new LuaCSFunction(System_Xml_XmlNodeWrap.WriteTo));
		// 'this' has only a getter, _this, which binds _get_this to the node; the null setter
		// means Lua cannot assign to it.
		L.RegVar("this", new LuaCSFunction(System_Xml_XmlNodeWrap._this), null);
		// __tostring reuses the shared ToLua.op_ToString rather than a callback from this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// From here to SchemaInfo, properties are registered as variables. Only InnerText,
		// InnerXml, Prefix and Value get a setter; the rest pass null and are read-only from Lua.
		L.RegVar("Attributes", new LuaCSFunction(System_Xml_XmlNodeWrap.get_Attributes), null);
		L.RegVar("BaseURI", new LuaCSFunction(System_Xml_XmlNodeWrap.get_BaseURI), null);
		L.RegVar("ChildNodes", new LuaCSFunction(System_Xml_XmlNodeWrap.get_ChildNodes), null);
		L.RegVar("FirstChild", new LuaCSFunction(System_Xml_XmlNodeWrap.get_FirstChild), null);
		L.RegVar("HasChildNodes", new LuaCSFunction(System_Xml_XmlNodeWrap.get_HasChildNodes), null);
		L.RegVar("InnerText", new LuaCSFunction(System_Xml_XmlNodeWrap.get_InnerText), new LuaCSFunction(System_Xml_XmlNodeWrap.set_InnerText));
		L.RegVar("InnerXml", new LuaCSFunction(System_Xml_XmlNodeWrap.get_InnerXml), new LuaCSFunction(System_Xml_XmlNodeWrap.set_InnerXml));
		L.RegVar("IsReadOnly", new LuaCSFunction(System_Xml_XmlNodeWrap.get_IsReadOnly), null);
		L.RegVar("LastChild", new LuaCSFunction(System_Xml_XmlNodeWrap.get_LastChild), null);
		L.RegVar("LocalName", new LuaCSFunction(System_Xml_XmlNodeWrap.get_LocalName), null);
		L.RegVar("Name", new LuaCSFunction(System_Xml_XmlNodeWrap.get_Name), null);
		L.RegVar("NamespaceURI", new LuaCSFunction(System_Xml_XmlNodeWrap.get_NamespaceURI), null);
		L.RegVar("NextSibling", new LuaCSFunction(System_Xml_XmlNodeWrap.get_NextSibling), null);
		L.RegVar("NodeType", new LuaCSFunction(System_Xml_XmlNodeWrap.get_NodeType), null);
		L.RegVar("OuterXml", new LuaCSFunction(System_Xml_XmlNodeWrap.get_OuterXml), null);
		L.RegVar("OwnerDocument", new LuaCSFunction(System_Xml_XmlNodeWrap.get_OwnerDocument), null);
		L.RegVar("ParentNode", new LuaCSFunction(System_Xml_XmlNodeWrap.get_ParentNode), null);
		L.RegVar("Prefix", new LuaCSFunction(System_Xml_XmlNodeWrap.get_Prefix), new LuaCSFunction(System_Xml_XmlNodeWrap.set_Prefix));
		L.RegVar("PreviousSibling", new LuaCSFunction(System_Xml_XmlNodeWrap.get_PreviousSibling), null);
		L.RegVar("Value", new LuaCSFunction(System_Xml_XmlNodeWrap.get_Value), new LuaCSFunction(System_Xml_XmlNodeWrap.set_Value));
		L.RegVar("SchemaInfo", new LuaCSFunction(System_Xml_XmlNodeWrap.get_SchemaInfo), null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback so an ahead-of-time runtime can hand it to the
	/// native Lua library as a function pointer; every callback below carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_this(IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument including the node itself, so a lookup by name
			// alone arrives with count 2 (node, name).
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
				string text = ToLua.CheckString(L, 2);
				// The single-string indexer returns the first child element with that name, or
				// null when no child element matches.
				System.Xml.XmlElement o = xmlNode[text];
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				if (count == 3)
				{
					System.Xml.XmlNode xmlNode2 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
					string text2 = ToLua.CheckString(L, 2);
					string text3 = ToLua.CheckString(L, 3);
					// With two strings the indexer matches on local name and namespace URI
					// together, so a child with the right local name in another namespace is not
					// returned.
					System.Xml.XmlElement o2 = xmlNode2[text2, text3];
					ToLua.PushObject(L, o2);
					return 1;
				}
				else
				{
					// luaL_throw's return value is passed straight back, as the Lua C API
					// convention for raising errors expects.
					return LuaDLL.luaL_throw(L, "invalid arguments to operator method: System.Xml.XmlNode.this");
				}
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
			// lua_pushvalue copies the node onto the top of the stack and leaves the original at
			// index 1 untouched.
			LuaDLL.lua_pushvalue(L, 1);
			LuaDLL.tolua_bindthis(L, new LuaCSFunction(System_Xml_XmlNodeWrap._get_this), null);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Registered as the Lua function get_Item, an explicit call form of the XmlNode indexer with
	/// the same two overloads as _get_this. Example: calling it with (node, name) takes the count
	/// == 2 branch; adding a namespace string takes the count == 3 branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Item(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
				string text = ToLua.CheckString(L, 2);
				System.Xml.XmlElement o = xmlNode[text];
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				if (count == 3)
				{
					System.Xml.XmlNode xmlNode2 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
					string text2 = ToLua.CheckString(L, 2);
					string text3 = ToLua.CheckString(L, 3);
					System.Xml.XmlElement o2 = xmlNode2[text2, text3];
					ToLua.PushObject(L, o2);
					return 1;
				}
				else
				{
					return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlNode.get_Item");
				}
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CheckArgsCount(L, 2) requires exactly the node plus one child. XmlNode.AppendChild returns
	/// the appended node, which is pushed back so Lua receives the same object it passed in.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AppendChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			// XmlNode raises an exception for invalid moves, such as appending a node created by a
			// different document. The catch turns that into a Lua error.
			System.Xml.XmlNode o = xmlNode.AppendChild(newChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Clone takes no extra argument, so only the node itself may be on the stack; any additional
	/// value fails the count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlNode o = xmlNode.Clone();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// deep is read with luaL_checkboolean, so the second argument must be a Lua boolean. true
	/// copies the whole subtree; false copies only the node, plus attributes for an element.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloneNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			bool deep = LuaDLL.luaL_checkboolean(L, 2);
			System.Xml.XmlNode o = xmlNode.CloneNode(deep);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns an XPathNavigator positioned on this node, pushed as an ordinary managed object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateNavigator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XPath.XPathNavigator o = xmlNode.CreateNavigator();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the node-returning methods, this one pushes through ToLua.Push instead of PushObject.
	/// The enumerator walks the node's direct children in document order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnumerator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Collections.IEnumerator o = xmlNode.GetEnumerator();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The result goes out through lua_pushstring. XmlNode returns an empty string, not null, when
	/// the prefix has no namespace in scope.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNamespaceOfPrefix(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			string prefix = ToLua.CheckString(L, 2);
			string s = xmlNode.GetNamespaceOfPrefix(prefix);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The mirror of GetNamespaceOfPrefix. It also yields an empty string when no prefix is
	/// declared for the given namespace URI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPrefixOfNamespace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			string namespaceURI = ToLua.CheckString(L, 2);
			string s = xmlNode.GetPrefixOfNamespace(namespaceURI);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly three stack values are required: node, newChild, refChild, in the same order as the
	/// .NET call. Example: parent:InsertAfter(a, b) places a directly after b among parent's
	/// children, and a is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InsertAfter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode refChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 3);
			System.Xml.XmlNode o = xmlNode.InsertAfter(newChild, refChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument layout as InsertAfter. Here newChild ends up immediately before refChild, and
	/// the inserted node is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InsertBefore(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode refChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 3);
			System.Xml.XmlNode o = xmlNode.InsertBefore(newChild, refChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Normalize merges adjacent text nodes throughout the subtree. It returns 0 because nothing is
	/// pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Normalize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			xmlNode.Normalize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Inserts newChild as the first child and returns it. As with AppendChild, a node from another
	/// document causes an exception that the catch reports.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrependChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode o = xmlNode.PrependChild(newChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// RemoveAll clears the node's children and, for elements, its attributes. Nothing is pushed,
	/// hence the 0 result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			xmlNode.RemoveAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The removed node is pushed back, so Lua keeps a handle to it after it has left the tree.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlNode oldChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode o = xmlNode.RemoveChild(oldChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The argument order matters: the new node is at index 2 and the node being replaced is at
	/// index 3. The call returns the replaced (old) node, not the new one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReplaceChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode oldChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 3);
			System.Xml.XmlNode o = xmlNode.ReplaceChild(newChild, oldChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two values (node, xpath) call the plain overload. Three add an XmlNamespaceManager at index
	/// 3, which resolves prefixes used in the expression. Any other count, such as a call with the
	/// node alone, raises the 'invalid arguments' error without touching the node.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelectNodes(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
				string xpath = ToLua.CheckString(L, 2);
				// The XmlNodeList is pushed as a managed object; it is not converted to a Lua
				// table.
				System.Xml.XmlNodeList o = xmlNode.SelectNodes(xpath);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				if (count == 3)
				{
					System.Xml.XmlNode xmlNode2 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
					string xpath2 = ToLua.CheckString(L, 2);
					System.Xml.XmlNamespaceManager nsmgr = (System.Xml.XmlNamespaceManager)ToLua.CheckObject<System.Xml.XmlNamespaceManager>(L, 3);
					System.Xml.XmlNodeList o2 = xmlNode2.SelectNodes(xpath2, nsmgr);
					ToLua.PushObject(L, o2);
					return 1;
				}
				else
				{
					return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlNode.SelectNodes");
				}
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches on argument count exactly like SelectNodes, but pushes only the first matching
	/// node, or null when nothing matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SelectSingleNode(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
				string xpath = ToLua.CheckString(L, 2);
				System.Xml.XmlNode o = xmlNode.SelectSingleNode(xpath);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				if (count == 3)
				{
					System.Xml.XmlNode xmlNode2 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
					string xpath2 = ToLua.CheckString(L, 2);
					System.Xml.XmlNamespaceManager nsmgr = (System.Xml.XmlNamespaceManager)ToLua.CheckObject<System.Xml.XmlNamespaceManager>(L, 3);
					System.Xml.XmlNode o2 = xmlNode2.SelectSingleNode(xpath2, nsmgr);
					ToLua.PushObject(L, o2);
					return 1;
				}
				else
				{
					return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlNode.SelectSingleNode");
				}
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly node, feature and version; both strings are read with CheckString, and the
	/// bool result comes back as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Supports(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			string feature = ToLua.CheckString(L, 2);
			string version = ToLua.CheckString(L, 3);
			bool b = xmlNode.Supports(feature, version);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Writes only the node's children to w, not the node itself; WriteTo below includes the node.
	/// This wrapper does not flush or close w, so the caller must do that.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteContentTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlWriter w = (System.Xml.XmlWriter)ToLua.CheckObject<System.Xml.XmlWriter>(L, 2);
			xmlNode.WriteContentTo(w);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Writes the node itself together with its content to w, returning nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 1);
			System.Xml.XmlWriter w = (System.Xml.XmlWriter)ToLua.CheckObject<System.Xml.XmlWriter>(L, 2);
			xmlNode.WriteTo(w);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property getters fetch the receiver with ToLua.ToObject and a plain cast, without a typed
	/// check. A receiver that is not a usable XmlNode makes the cast or the member access throw.
	/// obj is declared before the try so the catch can pass it to toluaL_exception along with the
	/// index-on-nil message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Attributes(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// Attributes is null for node kinds that cannot carry attributes, such as text nodes.
			System.Xml.XmlAttributeCollection attributes = xmlNode.Attributes;
			// The collection is pushed with the generic PushSealed helper, typed to
			// XmlAttributeCollection.
			ToLua.PushSealed<System.Xml.XmlAttributeCollection>(L, attributes);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Attributes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BaseURI(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// BaseURI is pushed as a string and is empty when the node was not loaded from a
			// location.
			string baseURI = xmlNode.BaseURI;
			LuaDLL.lua_pushstring(L, baseURI);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index BaseURI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ChildNodes(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// ChildNodes is a live list, so it reflects children inserted or removed after it was
			// fetched.
			System.Xml.XmlNodeList childNodes = xmlNode.ChildNodes;
			ToLua.PushObject(L, childNodes);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ChildNodes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FirstChild(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// FirstChild is null when the node has no children.
			System.Xml.XmlNode firstChild = xmlNode.FirstChild;
			ToLua.PushObject(L, firstChild);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index FirstChild on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HasChildNodes(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// A quicker test than reading ChildNodes; it is pushed as a Lua boolean.
			bool hasChildNodes = xmlNode.HasChildNodes;
			LuaDLL.lua_pushboolean(L, hasChildNodes);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index HasChildNodes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InnerText(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// InnerText is the concatenated text of the node and all its descendants, with markup
			// stripped.
			string innerText = xmlNode.InnerText;
			LuaDLL.lua_pushstring(L, innerText);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index InnerText on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InnerXml(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// InnerXml holds the markup of the children only; OuterXml also includes the node
			// itself.
			string innerXml = xmlNode.InnerXml;
			LuaDLL.lua_pushstring(L, innerXml);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index InnerXml on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsReadOnly(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// Read-only nodes reject changes made through the mutating wrappers above. Those
			// rejections arrive in Lua as errors.
			bool isReadOnly = xmlNode.IsReadOnly;
			LuaDLL.lua_pushboolean(L, isReadOnly);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsReadOnly on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LastChild(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// LastChild is null for a node without children, mirroring FirstChild.
			System.Xml.XmlNode lastChild = xmlNode.LastChild;
			ToLua.PushObject(L, lastChild);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index LastChild on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LocalName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// LocalName drops any prefix. For a qualified name p:item, Name is p:item and
			// LocalName is item.
			string localName = xmlNode.LocalName;
			LuaDLL.lua_pushstring(L, localName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index LocalName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// Name is the qualified name including any prefix. Non-element kinds report fixed
			// names such as #text.
			string name = xmlNode.Name;
			LuaDLL.lua_pushstring(L, name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NamespaceURI(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// NamespaceURI is an empty string, not null, when the node has no namespace.
			string namespaceURI = xmlNode.NamespaceURI;
			LuaDLL.lua_pushstring(L, namespaceURI);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index NamespaceURI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NextSibling(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// NextSibling is null for the last child and for nodes without a parent.
			System.Xml.XmlNode nextSibling = xmlNode.NextSibling;
			ToLua.PushObject(L, nextSibling);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index NextSibling on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NodeType(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// The enum value goes through ToLua.Push rather than lua_pushstring or PushObject.
			System.Xml.XmlNodeType nodeType = xmlNode.NodeType;
			ToLua.Push(L, nodeType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index NodeType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OuterXml(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// OuterXml serializes the node itself plus its content.
			string outerXml = xmlNode.OuterXml;
			LuaDLL.lua_pushstring(L, outerXml);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index OuterXml on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OwnerDocument(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// OwnerDocument is null when the receiver is itself the XmlDocument.
			System.Xml.XmlDocument ownerDocument = xmlNode.OwnerDocument;
			ToLua.PushObject(L, ownerDocument);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index OwnerDocument on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ParentNode(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// ParentNode is null for a document node and for nodes not yet inserted into a tree.
			System.Xml.XmlNode parentNode = xmlNode.ParentNode;
			ToLua.PushObject(L, parentNode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index ParentNode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Prefix(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			string prefix = xmlNode.Prefix;
			LuaDLL.lua_pushstring(L, prefix);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Prefix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PreviousSibling(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// PreviousSibling is null for the first child.
			System.Xml.XmlNode previousSibling = xmlNode.PreviousSibling;
			ToLua.PushObject(L, previousSibling);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PreviousSibling on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Value(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// Value is null for elements and documents; kinds such as text, comment and attribute
			// carry one.
			string value = xmlNode.Value;
			LuaDLL.lua_pushstring(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SchemaInfo(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			// SchemaInfo is pushed as a plain object typed by the IXmlSchemaInfo interface.
			System.Xml.Schema.IXmlSchemaInfo schemaInfo = xmlNode.SchemaInfo;
			ToLua.PushObject(L, schemaInfo);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index SchemaInfo on a nil value");
		}
	}

	/// <summary>
	/// Setters handle the receiver the same way as the getters, read the new value from index 2
	/// with CheckString, and return 0 because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InnerText(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			string innerText = ToLua.CheckString(L, 2);
			// On an element, setting InnerText replaces all children with a single text node
			// holding the string, escaped rather than parsed.
			xmlNode.InnerText = innerText;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index InnerText on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InnerXml(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			string innerXml = ToLua.CheckString(L, 2);
			// The string is parsed as markup; malformed XML throws, and the catch reports it as a
			// Lua error.
			xmlNode.InnerXml = innerXml;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index InnerXml on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Prefix(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			string prefix = ToLua.CheckString(L, 2);
			// Errors from the XmlNode Prefix setter, such as an invalid prefix, surface through
			// the same catch.
			xmlNode.Prefix = prefix;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Prefix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Value(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			System.Xml.XmlNode xmlNode = (System.Xml.XmlNode)obj;
			string value = ToLua.CheckString(L, 2);
			// Setting Value on a node kind that has no value, such as an element, throws in .NET.
			// The catch turns that into a Lua error.
			xmlNode.Value = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Value on a nil value");
		}
	}
}
