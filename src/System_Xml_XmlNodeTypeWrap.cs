/*
 * Exposes the System.Xml.XmlNodeType enumeration to Lua. Register declares each named member as a
 * read-only variable whose getter pushes that constant, and it adds IntToEnum for turning a number
 * into the enum. After the enum is closed, Register installs CheckType and Push as the TypeTraits
 * and StackTraits hooks for XmlNodeType. Generic marshalling code then uses enum-specific checking
 * and pushing for this type. Each getter ignores its arguments, pushes one value and returns 1.
 */
using System;
using LuaInterface;

public class System_Xml_XmlNodeTypeWrap
{
	public static void Register(LuaState L) 
	{
		// Every RegVar and RegFunction call up to EndEnum attaches to the enum opened here.
		L.BeginEnum(typeof(System.Xml.XmlNodeType));
		// Each member gets a null setter, so scripts can read the constants but cannot assign to
		// them.
		L.RegVar("None", get_None, null);
		L.RegVar("Element", get_Element, null);
		L.RegVar("Attribute", get_Attribute, null);
		L.RegVar("Text", get_Text, null);
		L.RegVar("CDATA", get_CDATA, null);
		L.RegVar("EntityReference", get_EntityReference, null);
		L.RegVar("Entity", get_Entity, null);
		L.RegVar("ProcessingInstruction", get_ProcessingInstruction, null);
		L.RegVar("Comment", get_Comment, null);
		L.RegVar("Document", get_Document, null);
		L.RegVar("DocumentType", get_DocumentType, null);
		L.RegVar("DocumentFragment", get_DocumentFragment, null);
		L.RegVar("Notation", get_Notation, null);
		L.RegVar("Whitespace", get_Whitespace, null);
		L.RegVar("SignificantWhitespace", get_SignificantWhitespace, null);
		L.RegVar("EndElement", get_EndElement, null);
		L.RegVar("EndEntity", get_EndEntity, null);
		L.RegVar("XmlDeclaration", get_XmlDeclaration, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These static hooks are keyed on the enum type, so they apply to every check or push of
		// XmlNodeType that happens after Register runs.
		TypeTraits<System.Xml.XmlNodeType>.Check = CheckType;
		StackTraits<System.Xml.XmlNodeType>.Push = Push;
	}

	/// <summary>
	/// Wraps ToLua.Push in a method whose signature matches what StackTraits expects for the Push
	/// hook.
	/// </summary>
	static void Push(IntPtr L, System.Xml.XmlNodeType arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		// Reports whether slot pos holds a value that is acceptable as an XmlNodeType; it is
		// reached through TypeTraits.Check.
		return TypeChecker.CheckEnumType(typeof(System.Xml.XmlNodeType), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.None);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Element(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.Element);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Attribute(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.Attribute);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Text(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.Text);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CDATA(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.CDATA);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EntityReference(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.EntityReference);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Entity(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.Entity);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ProcessingInstruction(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.ProcessingInstruction);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Comment(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.Comment);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Document(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.Document);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DocumentType(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.DocumentType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DocumentFragment(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.DocumentFragment);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Notation(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.Notation);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Whitespace(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.Whitespace);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SignificantWhitespace(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.SignificantWhitespace);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EndElement(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.EndElement);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EndEntity(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.EndEntity);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_XmlDeclaration(IntPtr L)
	{
		ToLua.Push(L, System.Xml.XmlNodeType.XmlDeclaration);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber raises no error and yields 0 for a value it cannot convert, so a non-number
		// argument becomes None. A fraction is truncated, so 1.7 becomes 1, which is Element.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does no range check, so a number such as 99 produces an XmlNodeType value that
		// matches none of the registered names.
		System.Xml.XmlNodeType o = (System.Xml.XmlNodeType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
