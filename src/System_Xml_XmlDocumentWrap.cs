/*
 * Exposes System.Xml.XmlDocument to Lua scripts through ToLua, as a table of static callbacks that
 * each read their arguments from the Lua stack, call the matching .NET member and push any result
 * back. Register binds every callback to a Lua-visible name, so any callback added here is
 * reachable from Lua only once it is also registered there. Methods with several .NET overloads
 * choose one by the argument count, and where counts tie, by the runtime types of the arguments.
 * Each callback turns a .NET exception into a Lua error rather than letting it cross the native
 * boundary. The six node-change events use an EventObject round trip: the getter hands Lua a
 * token, and the setter subscribes or unsubscribes a delegate based on that token.
 */
using System;
using LuaInterface;

public class System_Xml_XmlDocumentWrap
{
	/// <summary>
	/// Builds the Lua class table for XmlDocument. Every RegFunction and RegVar call must sit
	/// between BeginClass and EndClass, because they add entries to the class that BeginClass
	/// opened and EndClass closes.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing XmlNode as the base type links this class to the XmlNode registration, so only
		// XmlDocument's own and overridden members need listing below.
		L.BeginClass(typeof(System.Xml.XmlDocument), typeof(System.Xml.XmlNode));
		L.RegFunction("CloneNode", CloneNode);
		L.RegFunction("CreateAttribute", CreateAttribute);
		L.RegFunction("CreateCDataSection", CreateCDataSection);
		L.RegFunction("CreateComment", CreateComment);
		L.RegFunction("CreateDocumentFragment", CreateDocumentFragment);
		L.RegFunction("CreateDocumentType", CreateDocumentType);
		L.RegFunction("CreateElement", CreateElement);
		L.RegFunction("CreateEntityReference", CreateEntityReference);
		L.RegFunction("CreateNavigator", CreateNavigator);
		L.RegFunction("CreateNode", CreateNode);
		L.RegFunction("CreateProcessingInstruction", CreateProcessingInstruction);
		L.RegFunction("CreateSignificantWhitespace", CreateSignificantWhitespace);
		L.RegFunction("CreateTextNode", CreateTextNode);
		L.RegFunction("CreateWhitespace", CreateWhitespace);
		L.RegFunction("CreateXmlDeclaration", CreateXmlDeclaration);
		L.RegFunction("GetElementById", GetElementById);
		L.RegFunction("GetElementsByTagName", GetElementsByTagName);
		L.RegFunction("ImportNode", ImportNode);
		L.RegFunction("Load", Load);
		L.RegFunction("LoadXml", LoadXml);
		L.RegFunction("ReadNode", ReadNode);
		L.RegFunction("Save", Save);
		L.RegFunction("WriteContentTo", WriteContentTo);
		L.RegFunction("WriteTo", WriteTo);
		L.RegFunction("Validate", Validate);
		// Lua calls the constructor as XmlDocument.New(...), which maps to
		// _CreateSystem_Xml_XmlDocument.
		L.RegFunction("New", _CreateSystem_Xml_XmlDocument);
		// The __tostring metamethod makes Lua's tostring on a document go through ToLua's shared
		// ToString helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A null setter makes a property read-only from Lua, and a null getter makes it
		// write-only, as XmlResolver is below.
		L.RegVar("BaseURI", get_BaseURI, null);
		L.RegVar("DocumentElement", get_DocumentElement, null);
		L.RegVar("DocumentType", get_DocumentType, null);
		L.RegVar("Implementation", get_Implementation, null);
		// InnerXml and PreserveWhitespace have both a getter and a setter, so Lua can read and
		// assign them.
		L.RegVar("InnerXml", get_InnerXml, set_InnerXml);
		L.RegVar("IsReadOnly", get_IsReadOnly, null);
		L.RegVar("LocalName", get_LocalName, null);
		L.RegVar("Name", get_Name, null);
		L.RegVar("NameTable", get_NameTable, null);
		L.RegVar("NodeType", get_NodeType, null);
		L.RegVar("OwnerDocument", get_OwnerDocument, null);
		L.RegVar("PreserveWhitespace", get_PreserveWhitespace, set_PreserveWhitespace);
		// XmlResolver has only a setter here, so reading it from Lua has no getter to call.
		L.RegVar("XmlResolver", null, set_XmlResolver);
		L.RegVar("ParentNode", get_ParentNode, null);
		L.RegVar("Schemas", get_Schemas, set_Schemas);
		L.RegVar("SchemaInfo", get_SchemaInfo, null);
		// The six events are registered as variables rather than functions, so Lua's
		// read-then-assign pattern goes through the get_ and set_ callbacks further down.
		L.RegVar("NodeChanged", get_NodeChanged, set_NodeChanged);
		L.RegVar("NodeChanging", get_NodeChanging, set_NodeChanging);
		L.RegVar("NodeInserted", get_NodeInserted, set_NodeInserted);
		L.RegVar("NodeInserting", get_NodeInserting, set_NodeInserting);
		L.RegVar("NodeRemoved", get_NodeRemoved, set_NodeRemoved);
		L.RegVar("NodeRemoving", get_NodeRemoving, set_NodeRemoving);
		L.EndClass();
	}

	/// <summary>
	/// Constructor for Lua. With no arguments it builds a document with the default name table;
	/// with one XmlNameTable argument it shares that table. Any other argument count raises a Lua
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystem_Xml_XmlDocument(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, which is what picks the
			// constructor overload.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				System.Xml.XmlDocument obj = new System.Xml.XmlDocument();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// CheckObject raises a Lua error if the argument is not an XmlNameTable, so the
				// one-argument form cannot silently take a wrong type.
				System.Xml.XmlNameTable arg0 = (System.Xml.XmlNameTable)ToLua.CheckObject<System.Xml.XmlNameTable>(L, 1);
				System.Xml.XmlDocument obj = new System.Xml.XmlDocument(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Two or more arguments match no constructor, so a Lua error naming the method is
				// raised instead.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Xml.XmlDocument.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from the .NET constructor are turned into a Lua error here, so none
			// escapes across the native callback boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:CloneNode(deep). Argument 1 is the document itself (the colon-call receiver)
	/// and argument 2 must be a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloneNode(IntPtr L)
	{
		try
		{
			// CheckArgsCount requires exactly two values, the receiver plus the flag, and raises a
			// Lua error for any other count.
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// The clone is pushed back as a new userdata, and the callback returns 1 to tell Lua
			// there is one result.
			System.Xml.XmlNode o = obj.CloneNode(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads chosen by count alone: 2 arguments give CreateAttribute(name), 3 give
	/// (qualifiedName, namespaceURI), and 4 give (prefix, localName, namespaceURI). For example,
	/// doc:CreateAttribute("id") has count 2 (receiver plus name) and takes the first branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateAttribute(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The count includes the receiver, so each branch has one more value than the .NET
			// overload has parameters.
			if (count == 2)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Xml.XmlAttribute o = obj.CreateAttribute(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Xml.XmlAttribute o = obj.CreateAttribute(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				System.Xml.XmlAttribute o = obj.CreateAttribute(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Counts other than 2, 3 or 4 fit no overload and raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlDocument.CreateAttribute");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:CreateCDataSection(text). Exactly one string after the receiver; the new node
	/// is returned but not yet attached to the tree.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateCDataSection(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Xml.XmlCDataSection o = obj.CreateCDataSection(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:CreateComment(text), with the same shape as CreateCDataSection: one string
	/// argument and one pushed result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateComment(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Xml.XmlComment o = obj.CreateComment(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver, so CheckArgsCount(L, 1) rejects any extra argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDocumentFragment(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			System.Xml.XmlDocumentFragment o = obj.CreateDocumentFragment();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs the receiver plus four strings, five values in all, passed in order to
	/// CreateDocumentType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDocumentType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			System.Xml.XmlDocumentType o = obj.CreateDocumentType(arg0, arg1, arg2, arg3);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches on count just like CreateAttribute: 2 for a name, 3 for qualified name plus
	/// namespace, 4 for prefix, local name and namespace.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateElement(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Xml.XmlElement o = obj.CreateElement(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Xml.XmlElement o = obj.CreateElement(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				System.Xml.XmlElement o = obj.CreateElement(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count raises a Lua error naming CreateElement.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlDocument.CreateElement");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:CreateEntityReference(name), taking one string after the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateEntityReference(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Xml.XmlEntityReference o = obj.CreateEntityReference(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns an XPathNavigator over the document, so Lua can run XPath through the navigator's
	/// own registered methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNavigator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			System.Xml.XPath.XPathNavigator o = obj.CreateNavigator();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three overloads. Two of them take four values and differ only in whether argument 2 is an
	/// XmlNodeType or a string, so types decide between them; the five-value form always takes a
	/// node type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateNode(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The enum test runs before the all-string test, so a value that is an XmlNodeType
			// goes to the node-type overload. For example, (doc, XmlNodeType.Element, "a", "")
			// lands here, while (doc, "element", "a", "") fails this test and falls to the next
			// branch.
			if (count == 4 && TypeChecker.CheckTypes<System.Xml.XmlNodeType, string, string>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				// ToObject and ToString are used without further checking because CheckTypes has
				// already matched the types of arguments 2 to 4.
				System.Xml.XmlNodeType arg0 = (System.Xml.XmlNodeType)ToLua.ToObject(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				string arg2 = ToLua.ToString(L, 4);
				System.Xml.XmlNode o = obj.CreateNode(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes<string, string, string>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				string arg2 = ToLua.ToString(L, 4);
				System.Xml.XmlNode o = obj.CreateNode(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 5)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				// The node type is checked against typeof(XmlNodeType) before being unboxed to the
				// enum.
				System.Xml.XmlNodeType arg0 = (System.Xml.XmlNodeType)ToLua.CheckObject(L, 2, typeof(System.Xml.XmlNodeType));
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				System.Xml.XmlNode o = obj.CreateNode(arg0, arg1, arg2, arg3);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Reached when the count is neither 4 nor 5, or when 4 values match neither type
				// pattern.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlDocument.CreateNode");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:CreateProcessingInstruction(target, data), with exactly two strings after the
	/// receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateProcessingInstruction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			System.Xml.XmlProcessingInstruction o = obj.CreateProcessingInstruction(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:CreateSignificantWhitespace(text), one string argument; any exception from .NET
	/// becomes a Lua error through the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateSignificantWhitespace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Xml.XmlSignificantWhitespace o = obj.CreateSignificantWhitespace(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:CreateTextNode(text), one string argument and one pushed XmlText.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTextNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Xml.XmlText o = obj.CreateTextNode(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:CreateWhitespace(text), the same shape as CreateSignificantWhitespace but
	/// returning an XmlWhitespace.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateWhitespace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Xml.XmlWhitespace o = obj.CreateWhitespace(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the receiver and three strings, which are handed in order to CreateXmlDeclaration.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateXmlDeclaration(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			System.Xml.XmlDeclaration o = obj.CreateXmlDeclaration(arg0, arg1, arg2);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:GetElementById(id). Whatever element the .NET lookup returns is pushed as the
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Xml.XmlElement o = obj.GetElementById(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads by count: 2 values search by name, and 3 by local name plus namespace URI. The
	/// result is an XmlNodeList userdata.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementsByTagName(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Xml.XmlNodeList o = obj.GetElementsByTagName(arg0);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				System.Xml.XmlNodeList o = obj.GetElementsByTagName(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlDocument.GetElementsByTagName");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:ImportNode(node, deep). Argument 2 must be an XmlNode, possibly from another
	/// document, and argument 3 a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ImportNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			System.Xml.XmlNode arg0 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			System.Xml.XmlNode o = obj.ImportNode(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four single-argument overloads share count 2, so the runtime type of argument 2 picks one,
	/// tested in the order TextReader, XmlReader, Stream, string; the first match wins. Load
	/// returns nothing, so each branch returns 0 results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the first argument type that matches is used. For example, passing a path
			// string fails the three reader and stream tests and reaches the string branch.
			if (count == 2 && TypeChecker.CheckTypes<System.IO.TextReader>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				// The type is already confirmed by CheckTypes, so the unchecked ToObject and cast
				// are enough.
				System.IO.TextReader arg0 = (System.IO.TextReader)ToLua.ToObject(L, 2);
				obj.Load(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.Xml.XmlReader>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				System.Xml.XmlReader arg0 = (System.Xml.XmlReader)ToLua.ToObject(L, 2);
				obj.Load(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.IO.Stream>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				System.IO.Stream arg0 = (System.IO.Stream)ToLua.ToObject(L, 2);
				obj.Load(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				obj.Load(arg0);
				return 0;
			}
			else
			{
				// Raised when there is not exactly one argument after the receiver, or when it has
				// none of the four accepted types.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlDocument.Load");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:LoadXml(text), which parses the string as document content. A parse exception
	/// from .NET comes back to Lua as an error through the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadXml(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.LoadXml(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:ReadNode(reader). Argument 2 must be an XmlReader, and the node .NET builds
	/// from it is pushed as the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadNode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			System.Xml.XmlReader arg0 = (System.Xml.XmlReader)ToLua.CheckObject<System.Xml.XmlReader>(L, 2);
			System.Xml.XmlNode o = obj.ReadNode(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors Load: count 2 with the target chosen by type, tested in the order TextWriter,
	/// XmlWriter, Stream, string. It returns no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Save(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Type order decides between overloads, so an object that matches more than one of
			// these types goes to the earliest branch that matches.
			if (count == 2 && TypeChecker.CheckTypes<System.IO.TextWriter>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				System.IO.TextWriter arg0 = (System.IO.TextWriter)ToLua.ToObject(L, 2);
				obj.Save(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.Xml.XmlWriter>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				System.Xml.XmlWriter arg0 = (System.Xml.XmlWriter)ToLua.ToObject(L, 2);
				obj.Save(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.IO.Stream>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				System.IO.Stream arg0 = (System.IO.Stream)ToLua.ToObject(L, 2);
				obj.Save(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				string arg0 = ToLua.ToString(L, 2);
				obj.Save(arg0);
				return 0;
			}
			else
			{
				// Raised for a wrong count or an argument of none of the four writer, stream or
				// string types.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlDocument.Save");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:WriteContentTo(writer), with an XmlWriter required and no result returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteContentTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			System.Xml.XmlWriter arg0 = (System.Xml.XmlWriter)ToLua.CheckObject<System.Xml.XmlWriter>(L, 2);
			obj.WriteContentTo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua call doc:WriteTo(writer), with the same argument rules as WriteContentTo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
			System.Xml.XmlWriter arg0 = (System.Xml.XmlWriter)ToLua.CheckObject<System.Xml.XmlWriter>(L, 2);
			obj.WriteTo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two overloads by count: (handler) validates the whole document, and (handler, node)
	/// validates from the given node. Neither returns a value to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Validate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				// CheckDelegate turns the Lua argument into a ValidationEventHandler, or raises a
				// Lua error if that conversion is not possible.
				System.Xml.Schema.ValidationEventHandler arg0 = (System.Xml.Schema.ValidationEventHandler)ToLua.CheckDelegate<System.Xml.Schema.ValidationEventHandler>(L, 2);
				obj.Validate(arg0);
				return 0;
			}
			else if (count == 3)
			{
				System.Xml.XmlDocument obj = (System.Xml.XmlDocument)ToLua.CheckObject<System.Xml.XmlDocument>(L, 1);
				System.Xml.Schema.ValidationEventHandler arg0 = (System.Xml.Schema.ValidationEventHandler)ToLua.CheckDelegate<System.Xml.Schema.ValidationEventHandler>(L, 2);
				// The node to validate from must be an XmlNode userdata.
				System.Xml.XmlNode arg1 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 3);
				obj.Validate(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Xml.XmlDocument.Validate");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property getter called when Lua reads doc.BaseURI. The receiver is fetched with ToObject and
	/// cast directly, so a nil receiver yields a null reference and a wrong type yields an invalid
	/// cast; both exceptions are caught.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BaseURI(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver it saw, possibly null,
		// to the error helper.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			string ret = obj.BaseURI;
			// Strings go back through lua_pushstring rather than PushObject, so Lua gets a plain
			// string instead of userdata.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and a nil-index message are passed along so the Lua error can point at
			// the property that was read on a nil value.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BaseURI on a nil value");
		}
	}

	/// <summary>
	/// Getter for DocumentElement. The root element is pushed as userdata in the same way as any
	/// other object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DocumentElement(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.XmlElement ret = obj.DocumentElement;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DocumentElement on a nil value");
		}
	}

	/// <summary>
	/// Getter for DocumentType, following the same ToObject, cast, push and catch pattern as
	/// BaseURI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DocumentType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.XmlDocumentType ret = obj.DocumentType;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DocumentType on a nil value");
		}
	}

	/// <summary>
	/// Getter for Implementation, the same pattern, pushing the document's XmlImplementation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Implementation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.XmlImplementation ret = obj.Implementation;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Implementation on a nil value");
		}
	}

	/// <summary>
	/// Getter for InnerXml, which returns the document's markup to Lua as a string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_InnerXml(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			string ret = obj.InnerXml;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InnerXml on a nil value");
		}
	}

	/// <summary>
	/// Getter for IsReadOnly. Booleans are pushed with lua_pushboolean, so Lua receives true or
	/// false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsReadOnly(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			bool ret = obj.IsReadOnly;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsReadOnly on a nil value");
		}
	}

	/// <summary>
	/// Getter for LocalName, pushed as a plain Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LocalName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			string ret = obj.LocalName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LocalName on a nil value");
		}
	}

	/// <summary>
	/// Getter for Name, pushed as a plain Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	/// <summary>
	/// Getter for NameTable, pushing the XmlNameTable object, which can be passed to another
	/// document's New.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NameTable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.XmlNameTable ret = obj.NameTable;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NameTable on a nil value");
		}
	}

	/// <summary>
	/// Getter for NodeType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NodeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.XmlNodeType ret = obj.NodeType;
			// The enum is pushed with ToLua.Push rather than PushObject, the call the callbacks
			// here use for this value-type result.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NodeType on a nil value");
		}
	}

	/// <summary>
	/// Getter for OwnerDocument, pushing whatever XmlDocument .NET returns for this node.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnerDocument(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.XmlDocument ret = obj.OwnerDocument;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OwnerDocument on a nil value");
		}
	}

	/// <summary>
	/// Getter for PreserveWhitespace, the read half of the read-write pair whose setter is
	/// set_PreserveWhitespace.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PreserveWhitespace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			bool ret = obj.PreserveWhitespace;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PreserveWhitespace on a nil value");
		}
	}

	/// <summary>
	/// Getter for ParentNode, pushing the XmlNode that .NET reports for this document.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ParentNode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.XmlNode ret = obj.ParentNode;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParentNode on a nil value");
		}
	}

	/// <summary>
	/// Getter for Schemas, pushing the document's XmlSchemaSet so Lua can inspect or change it in
	/// place.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Schemas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.Schema.XmlSchemaSet ret = obj.Schemas;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Schemas on a nil value");
		}
	}

	/// <summary>
	/// Getter for SchemaInfo, pushing the IXmlSchemaInfo object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SchemaInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.Schema.IXmlSchemaInfo ret = obj.SchemaInfo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SchemaInfo on a nil value");
		}
	}

	/// <summary>
	/// Reading an event from Lua does not return the current subscribers. It pushes a new
	/// EventObject carrying only the handler type, which Lua combines with a function through + or
	/// - before assigning back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NodeChanged(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(System.Xml.XmlNodeChangedEventHandler)));
		return 1;
	}

	/// <summary>
	/// Same token as NodeChanged. Each of the six event getters pushes an EventObject for
	/// XmlNodeChangedEventHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NodeChanging(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(System.Xml.XmlNodeChangedEventHandler)));
		return 1;
	}

	/// <summary>
	/// Event token for NodeInserted, handled on assignment by set_NodeInserted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NodeInserted(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(System.Xml.XmlNodeChangedEventHandler)));
		return 1;
	}

	/// <summary>
	/// Event token for NodeInserting, handled on assignment by set_NodeInserting.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NodeInserting(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(System.Xml.XmlNodeChangedEventHandler)));
		return 1;
	}

	/// <summary>
	/// Event token for NodeRemoved, handled on assignment by set_NodeRemoved.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NodeRemoved(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(System.Xml.XmlNodeChangedEventHandler)));
		return 1;
	}

	/// <summary>
	/// Event token for NodeRemoving, handled on assignment by set_NodeRemoving.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NodeRemoving(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(System.Xml.XmlNodeChangedEventHandler)));
		return 1;
	}

	/// <summary>
	/// Setter called when Lua assigns doc.InnerXml = text. Assigning it replaces the document's
	/// children with the parsed content, and a parse failure becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InnerXml(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			// CheckString requires argument 2, the assigned value, to be usable as a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.InnerXml = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InnerXml on a nil value");
		}
	}

	/// <summary>
	/// Setter for PreserveWhitespace. The assigned value must be a boolean, and it applies to
	/// documents loaded afterwards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PreserveWhitespace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.PreserveWhitespace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PreserveWhitespace on a nil value");
		}
	}

	/// <summary>
	/// Write-only from Lua. The assigned value must be an XmlResolver userdata, checked by
	/// CheckObject before assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_XmlResolver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.XmlResolver arg0 = (System.Xml.XmlResolver)ToLua.CheckObject<System.Xml.XmlResolver>(L, 2);
			obj.XmlResolver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index XmlResolver on a nil value");
		}
	}

	/// <summary>
	/// Setter for Schemas. The assigned value must be an XmlSchemaSet, which replaces the one the
	/// getter would return.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Schemas(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Xml.XmlDocument obj = (System.Xml.XmlDocument)o;
			System.Xml.Schema.XmlSchemaSet arg0 = (System.Xml.Schema.XmlSchemaSet)ToLua.CheckObject<System.Xml.Schema.XmlSchemaSet>(L, 2);
			obj.Schemas = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Schemas on a nil value");
		}
	}

	/// <summary>
	/// Handles Lua assigning to doc.NodeChanged. The only accepted value is the EventObject
	/// produced by combining the getter's token with a function, whose op field says whether to
	/// subscribe or unsubscribe its delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NodeChanged(IntPtr L)
	{
		try
		{
			// Unlike the property setters, the receiver here is type-checked, so a nil or wrong
			// object raises a Lua error before any event is touched.
			System.Xml.XmlDocument arg0 = (System.Xml.XmlDocument)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlDocument));
			EventObject arg1 = null;

			// Any non-userdata value, such as a bare Lua function, is rejected, because only an
			// EventObject says which operation to apply.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg1 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'System.Xml.XmlDocument.NodeChanged' can only appear on the left hand side of += or -= when used outside of the type 'System.Xml.XmlDocument'");
			}

			// Add subscribes and Sub unsubscribes the delegate carried in func. Any other op value
			// falls through both branches and changes nothing.
			if (arg1.op == EventOp.Add)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeChanged += ev;
			}
			else if (arg1.op == EventOp.Sub)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeChanged -= ev;
			}

			// Event assignment gives Lua no result.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same protocol as set_NodeChanged, applied to the NodeChanging event.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NodeChanging(IntPtr L)
	{
		try
		{
			System.Xml.XmlDocument arg0 = (System.Xml.XmlDocument)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlDocument));
			EventObject arg1 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg1 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'System.Xml.XmlDocument.NodeChanging' can only appear on the left hand side of += or -= when used outside of the type 'System.Xml.XmlDocument'");
			}

			if (arg1.op == EventOp.Add)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeChanging += ev;
			}
			else if (arg1.op == EventOp.Sub)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeChanging -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same protocol as set_NodeChanged, applied to NodeInserted. A non-userdata value raises the
	/// left-hand-side-only error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NodeInserted(IntPtr L)
	{
		try
		{
			System.Xml.XmlDocument arg0 = (System.Xml.XmlDocument)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlDocument));
			EventObject arg1 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg1 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'System.Xml.XmlDocument.NodeInserted' can only appear on the left hand side of += or -= when used outside of the type 'System.Xml.XmlDocument'");
			}

			if (arg1.op == EventOp.Add)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeInserted += ev;
			}
			else if (arg1.op == EventOp.Sub)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeInserted -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same protocol as set_NodeChanged, applied to NodeInserting.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NodeInserting(IntPtr L)
	{
		try
		{
			System.Xml.XmlDocument arg0 = (System.Xml.XmlDocument)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlDocument));
			EventObject arg1 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg1 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'System.Xml.XmlDocument.NodeInserting' can only appear on the left hand side of += or -= when used outside of the type 'System.Xml.XmlDocument'");
			}

			if (arg1.op == EventOp.Add)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeInserting += ev;
			}
			else if (arg1.op == EventOp.Sub)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeInserting -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same protocol as set_NodeChanged, applied to NodeRemoved.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NodeRemoved(IntPtr L)
	{
		try
		{
			System.Xml.XmlDocument arg0 = (System.Xml.XmlDocument)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlDocument));
			EventObject arg1 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg1 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'System.Xml.XmlDocument.NodeRemoved' can only appear on the left hand side of += or -= when used outside of the type 'System.Xml.XmlDocument'");
			}

			if (arg1.op == EventOp.Add)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeRemoved += ev;
			}
			else if (arg1.op == EventOp.Sub)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeRemoved -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same protocol as set_NodeChanged, applied to NodeRemoving, the last of the six event
	/// setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NodeRemoving(IntPtr L)
	{
		try
		{
			System.Xml.XmlDocument arg0 = (System.Xml.XmlDocument)ToLua.CheckObject(L, 1, typeof(System.Xml.XmlDocument));
			EventObject arg1 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg1 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'System.Xml.XmlDocument.NodeRemoving' can only appear on the left hand side of += or -= when used outside of the type 'System.Xml.XmlDocument'");
			}

			if (arg1.op == EventOp.Add)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeRemoving += ev;
			}
			else if (arg1.op == EventOp.Sub)
			{
				System.Xml.XmlNodeChangedEventHandler ev = (System.Xml.XmlNodeChangedEventHandler)arg1.func;
				arg0.NodeRemoving -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
