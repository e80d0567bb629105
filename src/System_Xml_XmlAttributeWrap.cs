/*
 * Exposes System.Xml.XmlAttribute to Lua scripts through the ToLua binding layer. Register
 * declares the Lua class with XmlNode as its base type and binds each method and property name to
 * a static callback in this class. Lua calls these callbacks with a state pointer. Each callback
 * reads its receiver from stack slot 1 and any arguments from the following slots, calls the
 * matching XmlAttribute member, pushes any result and returns how many values it pushed. Every
 * callback catches exceptions and returns whatever LuaDLL.toluaL_exception returns, so no
 * exception leaves a callback.
 */
using System;
using LuaInterface;

public class System_Xml_XmlAttributeWrap
{
	public System_Xml_XmlAttributeWrap()
	{
	}

	/// <summary>
	/// Every RegFunction and RegVar call sits between BeginClass and EndClass, so each name is
	/// attached to the class being built. RegVar takes a getter and then a setter, and a null in
	/// either slot leaves that direction unbound. Prefix and Value get both, most other properties
	/// get only a getter, and InnerText and InnerXml get only a setter.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second argument records XmlNode as the base type of this Lua class.
		L.BeginClass(typeof(System.Xml.XmlAttribute), typeof(System.Xml.XmlNode));
		L.RegFunction("AppendChild", new LuaCSFunction(AppendChild));
		L.RegFunction("InsertBefore", new LuaCSFunction(InsertBefore));
		L.RegFunction("InsertAfter", new LuaCSFunction(InsertAfter));
		L.RegFunction("PrependChild", new LuaCSFunction(PrependChild));
		L.RegFunction("RemoveChild", new LuaCSFunction(RemoveChild));
		L.RegFunction("ReplaceChild", new LuaCSFunction(ReplaceChild));
		L.RegFunction("CloneNode", new LuaCSFunction(CloneNode));
		L.RegFunction("WriteContentTo", new LuaCSFunction(WriteContentTo));
		L.RegFunction("WriteTo", new LuaCSFunction(WriteTo));
		// __tostring is the Lua metamethod used for string conversion, and it goes to
		// ToLua.op_ToString rather than to a callback in this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("BaseURI", new LuaCSFunction(get_BaseURI), null);
		// The getter slot is null, so this registration adds only a setter for InnerText, and the
		// next line does the same for InnerXml.
		L.RegVar("InnerText", null, new LuaCSFunction(set_InnerText));
		L.RegVar("InnerXml", null, new LuaCSFunction(set_InnerXml));
		L.RegVar("LocalName", new LuaCSFunction(get_LocalName), null);
		L.RegVar("Name", new LuaCSFunction(get_Name), null);
		L.RegVar("NamespaceURI", new LuaCSFunction(get_NamespaceURI), null);
		L.RegVar("NodeType", new LuaCSFunction(get_NodeType), null);
		L.RegVar("OwnerDocument", new LuaCSFunction(get_OwnerDocument), null);
		L.RegVar("OwnerElement", new LuaCSFunction(get_OwnerElement), null);
		L.RegVar("ParentNode", new LuaCSFunction(get_ParentNode), null);
		L.RegVar("Prefix", new LuaCSFunction(get_Prefix), new LuaCSFunction(set_Prefix));
		L.RegVar("SchemaInfo", new LuaCSFunction(get_SchemaInfo), null);
		L.RegVar("Specified", new LuaCSFunction(get_Specified), null);
		L.RegVar("Value", new LuaCSFunction(get_Value), new LuaCSFunction(set_Value));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks this static method as one that native code calls
	/// through a LuaCSFunction delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AppendChild(IntPtr L)
	{
		try
		{
			// Exactly two stack values are expected: the attribute at slot 1 and the node to
			// append at slot 2. A colon call attr:AppendChild(n) supplies both.
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			// The node returned by AppendChild is pushed back to the Lua caller, and returning 1
			// tells Lua that one result is on the stack.
			System.Xml.XmlNode o = xmlAttribute.AppendChild(newChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Any exception thrown in the try block is passed to toluaL_exception with no object
			// and no message, and the handler's return value becomes this callback's result.
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InsertBefore(IntPtr L)
	{
		try
		{
			// Three values are expected. In attr:InsertBefore(a, b), a lands in slot 2 as newChild
			// and b lands in slot 3 as refChild, which matches the .NET parameter order.
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode refChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 3);
			System.Xml.XmlNode o = xmlAttribute.InsertBefore(newChild, refChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InsertAfter(IntPtr L)
	{
		try
		{
			// The stack layout is the same as in InsertBefore, with the new node at slot 2 ahead
			// of the reference node at slot 3.
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode refChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 3);
			System.Xml.XmlNode o = xmlAttribute.InsertAfter(newChild, refChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrependChild(IntPtr L)
	{
		try
		{
			// As in AppendChild, two values are expected, and the node returned by PrependChild is
			// the single pushed result.
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode o = xmlAttribute.PrependChild(newChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveChild(IntPtr L)
	{
		try
		{
			// Slot 2 holds the child to remove, and the node that RemoveChild returns is pushed
			// back to Lua.
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			System.Xml.XmlNode oldChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode o = xmlAttribute.RemoveChild(oldChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReplaceChild(IntPtr L)
	{
		try
		{
			// Slot 2 is the replacement and slot 3 is the node being replaced, following
			// ReplaceChild(newChild, oldChild). Swapping the arguments in a script swaps their
			// roles.
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			System.Xml.XmlNode newChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			System.Xml.XmlNode oldChild = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 3);
			System.Xml.XmlNode o = xmlAttribute.ReplaceChild(newChild, oldChild);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloneNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			// The deep flag is read from slot 2 with luaL_checkboolean, not through CheckObject
			// like the node arguments.
			bool deep = LuaDLL.luaL_checkboolean(L, 2);
			System.Xml.XmlNode o = xmlAttribute.CloneNode(deep);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteContentTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			System.Xml.XmlWriter w = (System.Xml.XmlWriter)ToLua.CheckObject<System.Xml.XmlWriter>(L, 2);
			xmlAttribute.WriteContentTo(w);
			// WriteContentTo has no result, so nothing is pushed and the callback returns 0.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteTo(IntPtr L)
	{
		try
		{
			// Slot 2 must resolve to an XmlWriter through CheckObject. The attribute writes itself
			// to that writer, and no value goes back to Lua.
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)ToLua.CheckObject<System.Xml.XmlAttribute>(L, 1);
			System.Xml.XmlWriter w = (System.Xml.XmlWriter)ToLua.CheckObject<System.Xml.XmlWriter>(L, 2);
			xmlAttribute.WriteTo(w);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BaseURI(IntPtr L)
	{
		// o is declared before the try so the catch block can hand the receiver to the exception
		// handler. It stays null if the failure happens before ToObject returns.
		object o = null;
		try
		{
			// ToObject reads slot 1 without a type check. The cast on the next line is where a
			// receiver of the wrong type throws, and a null receiver throws when the property is
			// read.
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string baseURI = xmlAttribute.BaseURI;
			LuaDLL.lua_pushstring(L, baseURI);
			return 1;
		}
		catch (Exception e)
		{
			// The handler receives the receiver object and a message naming the property. Every
			// getter and setter below follows this pattern with its own property name.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseURI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LocalName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string localName = xmlAttribute.LocalName;
			LuaDLL.lua_pushstring(L, localName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LocalName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string name = xmlAttribute.Name;
			LuaDLL.lua_pushstring(L, name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NamespaceURI(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string namespaceURI = xmlAttribute.NamespaceURI;
			LuaDLL.lua_pushstring(L, namespaceURI);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NamespaceURI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NodeType(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			System.Xml.XmlNodeType nodeType = xmlAttribute.NodeType;
			// NodeType is an enum, so it goes through ToLua.Push instead of a string or boolean
			// push.
			ToLua.Push(L, nodeType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NodeType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OwnerDocument(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			System.Xml.XmlDocument ownerDocument = xmlAttribute.OwnerDocument;
			// Getters returning an XML node or schema info object push it with PushObject, while
			// strings and booleans use the raw LuaDLL push calls.
			ToLua.PushObject(L, ownerDocument);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerDocument on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OwnerElement(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			System.Xml.XmlElement ownerElement = xmlAttribute.OwnerElement;
			// OwnerElement is null for an attribute that is not attached to an element, and that
			// value is passed to PushObject unchanged.
			ToLua.PushObject(L, ownerElement);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerElement on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ParentNode(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			System.Xml.XmlNode parentNode = xmlAttribute.ParentNode;
			// For XmlAttribute, .NET documents ParentNode as returning null, and OwnerElement is
			// the property that reaches the element.
			ToLua.PushObject(L, parentNode);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParentNode on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Prefix(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string prefix = xmlAttribute.Prefix;
			LuaDLL.lua_pushstring(L, prefix);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Prefix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SchemaInfo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			System.Xml.Schema.IXmlSchemaInfo schemaInfo = xmlAttribute.SchemaInfo;
			ToLua.PushObject(L, schemaInfo);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SchemaInfo on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Specified(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			bool specified = xmlAttribute.Specified;
			// Specified is pushed as a native Lua boolean.
			LuaDLL.lua_pushboolean(L, specified);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Specified on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Value(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string value = xmlAttribute.Value;
			LuaDLL.lua_pushstring(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InnerText(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			// The new text comes from slot 2 through CheckString. As in the getters, the receiver
			// at slot 1 is cast without a prior type check.
			string innerText = ToLua.CheckString(L, 2);
			xmlAttribute.InnerText = innerText;
			// Setters return 0 because a Lua assignment produces no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InnerText on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_InnerXml(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string innerXml = ToLua.CheckString(L, 2);
			// An exception from this assignment goes to the handler together with the InnerXml
			// message.
			xmlAttribute.InnerXml = innerXml;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InnerXml on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Prefix(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string prefix = ToLua.CheckString(L, 2);
			// The prefix string from slot 2 is assigned directly, and any exception raised by the
			// Prefix setter ends up in the catch block below.
			xmlAttribute.Prefix = prefix;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Prefix on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Value(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlAttribute xmlAttribute = (System.Xml.XmlAttribute)o;
			string value = ToLua.CheckString(L, 2);
			// A Lua assignment attr.Value = s arrives here with attr at slot 1 and s at slot 2.
			xmlAttribute.Value = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Value on a nil value");
		}
	}
}
