/*
 * Binds LuaFramework.Localization to Lua as a subclass of CSharpSingle<Localization>. Lua can edit
 * its entries by int index (Add, Remove, ContainsKey, Clear), look them up (Get, GetFormat),
 * create it with New, and read or set its properties. The wrapper picks among C# overloads by
 * argument count, and for Remove also by the Lua type of the second argument. The chs, cht and enu
 * names are literal strings pushed from here, not read from the C# object. Language is the only
 * property Lua can also write.
 */
using System;
using LuaInterface;

public class LuaFramework_LocalizationWrap
{
	public LuaFramework_LocalizationWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.Localization), typeof(LuaFramework.CSharpSingle<LuaFramework.Localization>), null);
		L.RegFunction("Add", new LuaCSFunction(LuaFramework_LocalizationWrap.Add));
		L.RegFunction("Remove", new LuaCSFunction(LuaFramework_LocalizationWrap.Remove));
		L.RegFunction("ContainsKey", new LuaCSFunction(LuaFramework_LocalizationWrap.ContainsKey));
		L.RegFunction("Clear", new LuaCSFunction(LuaFramework_LocalizationWrap.Clear));
		L.RegFunction("Get", new LuaCSFunction(LuaFramework_LocalizationWrap.Get));
		L.RegFunction("GetFormat", new LuaCSFunction(LuaFramework_LocalizationWrap.GetFormat));
		// Registered under New, so Lua builds an instance with Localization.New() and no colon.
		L.RegFunction("New", new LuaCSFunction(LuaFramework_LocalizationWrap._CreateLuaFramework_Localization));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// A null setter means only a getter is registered, so Lua has no path to write this name.
		L.RegVar("chs", new LuaCSFunction(LuaFramework_LocalizationWrap.get_chs), null);
		L.RegVar("cht", new LuaCSFunction(LuaFramework_LocalizationWrap.get_cht), null);
		L.RegVar("enu", new LuaCSFunction(LuaFramework_LocalizationWrap.get_enu), null);
		L.RegVar("PersistentDataPath", new LuaCSFunction(LuaFramework_LocalizationWrap.get_PersistentDataPath), null);
		L.RegVar("Language", new LuaCSFunction(LuaFramework_LocalizationWrap.get_Language), new LuaCSFunction(LuaFramework_LocalizationWrap.set_Language));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_Localization(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Accepts only the empty argument list; Localization.New(x) raises a Lua error.
			if (count == 0)
			{
				LuaFramework.Localization obj = new LuaFramework.Localization();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.Localization.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Add(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Two slots select the array overload, for example loc:Add({"a","b"}). Three slots
			// select the single-entry overload, for example loc:Add(7, "text"). Any other count
			// raises an error.
			if (count == 2)
			{
				LuaFramework.Localization localization = (LuaFramework.Localization)ToLua.CheckObject<LuaFramework.Localization>(L, 1);
				string[] localization2 = ToLua.CheckStringArray(L, 2);
				localization.Add(localization2);
				return 0;
			}
			else if (count == 3)
			{
				LuaFramework.Localization localization3 = (LuaFramework.Localization)ToLua.CheckObject<LuaFramework.Localization>(L, 1);
				// A non-integer index is truncated, so 7.8 is stored as 7.
				int index = (int)LuaDLL.luaL_checknumber(L, 2);
				string localization4 = ToLua.CheckString(L, 3);
				localization3.Add(index, localization4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Localization.Add");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Remove(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The int[] check runs first, so a Lua array of numbers selects the bulk overload. A
			// single number falls through to the per-index overload, and anything else raises an
			// error.
			if (count == 2 && TypeChecker.CheckTypes<int[]>(L, 2))
			{
				LuaFramework.Localization localization = (LuaFramework.Localization)ToLua.CheckObject<LuaFramework.Localization>(L, 1);
				int[] array = ToLua.ToNumberArray<int>(L, 2);
				localization.Remove(array);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				LuaFramework.Localization localization2 = (LuaFramework.Localization)ToLua.CheckObject<LuaFramework.Localization>(L, 1);
				// An unchecked read is enough here because CheckTypes<int> has already confirmed
				// that slot 2 is a number.
				int index = (int)LuaDLL.lua_tonumber(L, 2);
				localization2.Remove(index);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Localization.Remove");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainsKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.Localization localization = (LuaFramework.Localization)ToLua.CheckObject<LuaFramework.Localization>(L, 1);
			// The index is truncated the same way Add truncates it, so a lookup with 7.8 tests key
			// 7.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			bool b = localization.ContainsKey(index);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.Localization localization = (LuaFramework.Localization)ToLua.CheckObject<LuaFramework.Localization>(L, 1);
			localization.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.Localization localization = (LuaFramework.Localization)ToLua.CheckObject<LuaFramework.Localization>(L, 1);
			int idx = (int)LuaDLL.luaL_checknumber(L, 2);
			string o = localization.Get(idx);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFormat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// There is no argument count check, so Lua may pass any number of format values after
			// the index.
			LuaFramework.Localization localization = (LuaFramework.Localization)ToLua.CheckObject<LuaFramework.Localization>(L, 1);
			int idx = (int)LuaDLL.luaL_checknumber(L, 2);
			// Slots 3 through the top become the params array. For example, loc:GetFormat(5, "a",
			// 2) has a top of 4, so count-2 = 2 values give {"a", 2}. loc:GetFormat(5) gives an
			// empty array.
			object[] args = ToLua.ToParamsObject(L, 3, count - 2);
			string o = localization.GetFormat(idx, args);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_chs(IntPtr L)
	{
		try
		{
			// Reads nothing from the stack, so it works on the class table as well as on an
			// instance.
			LuaDLL.lua_pushstring(L, "chs");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cht(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, "cht");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enu(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, "enu");
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null, string.Empty);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PersistentDataPath(IntPtr L)
	{
		object obj = null;
		try
		{
			// A nil receiver gives a null reference, and the property read then throws. The catch
			// turns that into the index error message below.
			obj = ToLua.ToObject(L, 1);
			LuaFramework.Localization localization = (LuaFramework.Localization)obj;
			string persistentDataPath = localization.PersistentDataPath;
			LuaDLL.lua_pushstring(L, persistentDataPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PersistentDataPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Language(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.Localization localization = (LuaFramework.Localization)obj;
			string language = localization.Language;
			LuaDLL.lua_pushstring(L, language);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Language on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Language(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.Localization localization = (LuaFramework.Localization)obj;
			// CheckString raises a Lua error for a non-string value before the property is
			// touched, so Language is left unchanged.
			string language = ToLua.CheckString(L, 2);
			localization.Language = language;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Language on a nil value");
		}
	}
}
