/*
 * Exposes LuaFramework.ViewAttri to Lua through tolua: Register builds a class table on a LuaState
 * that binds a constructor, Parse, a __tostring metamethod and one getter or getter/setter pair
 * per field. Each callback reads its arguments from the Lua stack, with the receiver at slot 1 and
 * any assigned value at slot 2. It then reads or writes the matching field on the C# object and
 * returns how many values it pushed back. Every callback catches exceptions and turns them into
 * Lua errors instead of letting them leave the method. Register has to run against a LuaState
 * before Lua code can create or index a ViewAttri, and name, isLua and cache are registered
 * without setters.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks with no fields, so no state carries over between calls; each
/// ViewAttri lives as a C# object that Lua reaches through the userdata these callbacks push or
/// read.
/// </summary>
public class LuaFramework_ViewAttriWrap
{
	/// <summary>
	/// The attribute lets AOT platforms call this method back from native Lua through a
	/// LuaCSFunction delegate; each callback in this class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_ViewAttri(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack for this call, so
			// ViewAttri.New() arrives with a count of 0.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.ViewAttri obj = new LuaFramework.ViewAttri();
				// PushObject puts a userdata for the new object on the stack, and returning 1
				// tells Lua that one result was produced.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument at all, for example ViewAttri.New(5) with a count of 1, raises a
				// Lua error with this message; the int from luaL_throw is returned only to fit the
				// callback signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.ViewAttri.New");
			}
		}
		catch (Exception e)
		{
			// Converting the exception here keeps a managed exception from unwinding into the
			// native Lua caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Parse(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the receiver, which obj:Parse(node) supplies
			// implicitly, and the XmlNode; any other count errors before obj is touched.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error if slot 1 is not a ViewAttri, so the call below never
			// runs on a wrong type.
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)ToLua.CheckObject<LuaFramework.ViewAttri>(L, 1);
			System.Xml.XmlNode arg0 = (System.Xml.XmlNode)ToLua.CheckObject<System.Xml.XmlNode>(L, 2);
			obj.Parse(arg0);
			// Nothing is pushed, so Lua gets no return value; whatever Parse changes on obj shows
			// up through later getter calls on the same object.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isScene(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on; a null o tells
		// toluaL_exception that the receiver itself was missing, which gives the nil-value
		// message.
		object o = null;

		try
		{
			// ToObject fetches slot 1 without a type check; a wrong type makes the cast below
			// throw InvalidCastException, and a nil receiver makes the field read throw
			// NullReferenceException, and both end in the catch.
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			bool ret = obj.isScene;
			// Returning 1 matches the single boolean pushed; every getter in this class pushes
			// exactly one value.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The message names the field, so a read on nil reports which member was indexed; each
			// getter and setter below follows this same pattern with its own field name.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isScene on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_csName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// The C# string is pushed as a Lua string; the setter takes it back with CheckString.
			string ret = obj.csName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index csName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// Same string path as csName, for the luaName field.
			string ret = obj.luaName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luaName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_abName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// Reads abName only; the getter has no effect on the object.
			string ret = obj.abName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index abName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// assetName is pushed the same way, with one string result.
			string ret = obj.assetName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// resPath goes back as a string; set_resPath replaces it wholesale.
			string ret = obj.resPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bgStyle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// The enum value is pushed with ToLua.Push, and set_bgStyle accepts that same kind of
			// value back through CheckObject.
			LuaFramework.BgStyle ret = obj.bgStyle;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bgStyle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showStyle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// showStyle uses the same enum path as bgStyle.
			LuaFramework.ShowStyle ret = obj.showStyle;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showStyle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layerIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// layerIndex is pushed with lua_pushinteger, so Lua sees a whole number.
			int ret = obj.layerIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layerIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cacheType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// cacheType is a ViewCacheType enum, pushed like bgStyle.
			LuaFramework.ViewCacheType ret = obj.cacheType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// isUI is handed to Lua as a boolean.
			bool ret = obj.isUI;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_adaptiveScreen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// adaptiveScreen is pushed as a boolean, like isUI.
			bool ret = obj.adaptiveScreen;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index adaptiveScreen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_overlayScene(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// overlayScene is read straight from the field and pushed as a boolean.
			bool ret = obj.overlayScene;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index overlayScene on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listenAllBtn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// listenAllBtn is pushed as a boolean.
			bool ret = obj.listenAllBtn;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index listenAllBtn on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listenTargets(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// The field's string[] is passed to ToLua.Push as it is; set_listenTargets reads an
			// array back with CheckStringArray.
			string[] ret = obj.listenTargets;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index listenTargets on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hideTween(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// hideTween is pushed as a boolean.
			bool ret = obj.hideTween;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideTween on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_music(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// music is pushed as a string.
			string ret = obj.music;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index music on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_musicLoopInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			float ret = obj.musicLoopInterval;
			// lua_pushnumber widens the float to a double, so a stored 0.1f reaches Lua as about
			// 0.100000001490116 rather than exactly 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index musicLoopInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// zSpace is a float widened to double the same way as musicLoopInterval.
			float ret = obj.zSpace;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index zSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_backScenes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// backScenes goes out through ToLua.Push like listenTargets.
			string[] ret = obj.backScenes;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backScenes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// name has only this getter; Register gives it no setter.
			string ret = obj.name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLua(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// isLua is read-only from Lua, like name.
			bool ret = obj.isLua;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLua on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cache(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// cache is the last of the three getter-only fields.
			bool ret = obj.cache;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cache on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isScene(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// luaL_checkboolean rejects non-boolean values such as nil or 1 with a Lua error
			// rather than applying Lua truthiness, so obj.isScene = 1 fails.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isScene = arg0;
			// Returning 0 means nothing goes back to Lua; the assignment is the only effect.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isScene on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_csName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// CheckString raises a Lua error when slot 2 is not a string, before csName is
			// changed.
			string arg0 = ToLua.CheckString(L, 2);
			obj.csName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index csName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// luaName is validated and assigned the same way as csName.
			string arg0 = ToLua.CheckString(L, 2);
			obj.luaName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index luaName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_abName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// abName is replaced by the checked string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.abName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index abName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_assetName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// assetName is set from the checked string at slot 2.
			string arg0 = ToLua.CheckString(L, 2);
			obj.assetName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// resPath is overwritten with the checked string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.resPath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bgStyle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// CheckObject checks slot 2 against the BgStyle type and the result is unboxed; a
			// value of another type raises a Lua error instead of being converted.
			LuaFramework.BgStyle arg0 = (LuaFramework.BgStyle)ToLua.CheckObject(L, 2, typeof(LuaFramework.BgStyle));
			obj.bgStyle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bgStyle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showStyle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// showStyle follows the bgStyle path with the ShowStyle type.
			LuaFramework.ShowStyle arg0 = (LuaFramework.ShowStyle)ToLua.CheckObject(L, 2, typeof(LuaFramework.ShowStyle));
			obj.showStyle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showStyle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layerIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// The Lua number is a double and the cast drops any fraction toward zero: 3.9 stores 3
			// and -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.layerIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layerIndex on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cacheType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// cacheType is checked against ViewCacheType before unboxing.
			LuaFramework.ViewCacheType arg0 = (LuaFramework.ViewCacheType)ToLua.CheckObject(L, 2, typeof(LuaFramework.ViewCacheType));
			obj.cacheType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cacheType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isUI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// isUI needs a real boolean, like isScene.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isUI = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isUI on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_adaptiveScreen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// adaptiveScreen needs a real boolean as well.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.adaptiveScreen = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index adaptiveScreen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_overlayScene(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// overlayScene is set from the checked boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.overlayScene = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index overlayScene on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listenAllBtn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// listenAllBtn is set from the checked boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.listenAllBtn = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index listenAllBtn on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listenTargets(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// CheckStringArray turns slot 2 into a string[], and the field takes that array in
			// place of the old one rather than merging into it.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.listenTargets = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index listenTargets on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hideTween(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// hideTween is set from the checked boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.hideTween = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideTween on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_music(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// music is assigned the checked string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.music = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index music on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_musicLoopInterval(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// The double is narrowed to float, so 0.1 from Lua is stored as the nearest float and
			// reads back through the getter as about 0.100000001490116.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.musicLoopInterval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index musicLoopInterval on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// zSpace narrows from double to float in the same way.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.zSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index zSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_backScenes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ViewAttri obj = (LuaFramework.ViewAttri)o;
			// backScenes replaces the whole array, like listenTargets.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.backScenes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backScenes on a nil value");
		}
	}

	/// <summary>
	/// Must run on the LuaState before any script uses ViewAttri; until then the class table and
	/// its accessors do not exist in Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		// BeginClass opens the class table with System.Object as its base, and every registration
		// up to EndClass is attached to ViewAttri.
		L.BeginClass(typeof(LuaFramework.ViewAttri), typeof(System.Object));
		L.RegFunction("Parse", Parse);
		// New maps to the zero-argument constructor callback, which rejects any arguments.
		L.RegFunction("New", _CreateLuaFramework_ViewAttri);
		// Routes tostring(obj) in Lua to ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs the getter used when Lua reads the field with the setter used when Lua
		// assigns it.
		L.RegVar("isScene", get_isScene, set_isScene);
		L.RegVar("csName", get_csName, set_csName);
		L.RegVar("luaName", get_luaName, set_luaName);
		L.RegVar("abName", get_abName, set_abName);
		L.RegVar("assetName", get_assetName, set_assetName);
		L.RegVar("resPath", get_resPath, set_resPath);
		L.RegVar("bgStyle", get_bgStyle, set_bgStyle);
		L.RegVar("showStyle", get_showStyle, set_showStyle);
		L.RegVar("layerIndex", get_layerIndex, set_layerIndex);
		L.RegVar("cacheType", get_cacheType, set_cacheType);
		L.RegVar("isUI", get_isUI, set_isUI);
		L.RegVar("adaptiveScreen", get_adaptiveScreen, set_adaptiveScreen);
		L.RegVar("overlayScene", get_overlayScene, set_overlayScene);
		L.RegVar("listenAllBtn", get_listenAllBtn, set_listenAllBtn);
		L.RegVar("listenTargets", get_listenTargets, set_listenTargets);
		L.RegVar("hideTween", get_hideTween, set_hideTween);
		L.RegVar("music", get_music, set_music);
		L.RegVar("musicLoopInterval", get_musicLoopInterval, set_musicLoopInterval);
		L.RegVar("zSpace", get_zSpace, set_zSpace);
		L.RegVar("backScenes", get_backScenes, set_backScenes);
		// Passing null as the setter leaves name, and likewise isLua and cache below, with no
		// callback for assignment from Lua.
		L.RegVar("name", get_name, null);
		L.RegVar("isLua", get_isLua, null);
		L.RegVar("cache", get_cache, null);
		// Closes the class opened by BeginClass, so every ViewAttri member has to be registered
		// before this call.
		L.EndClass();
	}
}
