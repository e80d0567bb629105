/*
 * Exposes .NET's Regex class to Lua scripts through tolua bindings. Register builds a Lua class
 * table that maps names to the static callbacks below. Each callback reads its arguments from the
 * Lua stack and picks an overload from the argument count and, where overloads share a count,
 * runtime type checks tried in a fixed order. It then calls Regex and pushes exactly one result,
 * except the CacheSize setter, which pushes none. Any C# exception, such as an invalid pattern or
 * an out-of-range index, is caught and turned into a Lua error instead of crossing into native
 * code.
 */
using System;
using LuaInterface;

public class System_Text_RegularExpressions_RegexWrap
{
	/// <summary>
	/// The registrations must sit between BeginClass and EndClass so they attach to the Regex class
	/// table. Options and RightToLeft get a null setter, so Lua can read them but not assign them.
	/// CacheSize is static on Regex, so its getter and setter never look at a Regex instance.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.Text.RegularExpressions.Regex), typeof(object), null);
		L.RegFunction("Escape", Escape);
		L.RegFunction("Unescape", Unescape);
		L.RegFunction("IsMatch", IsMatch);
		L.RegFunction("Match", Match);
		L.RegFunction("Matches", Matches);
		L.RegFunction("Replace", Replace);
		L.RegFunction("Split", Split);
		L.RegFunction("GetGroupNames", GetGroupNames);
		L.RegFunction("GetGroupNumbers", GetGroupNumbers);
		L.RegFunction("GroupNameFromNumber", GroupNameFromNumber);
		L.RegFunction("GroupNumberFromName", GroupNumberFromName);
		L.RegFunction("ToString", ToString);
		// Lua constructs instances through Regex.New(pattern) or Regex.New(pattern, options),
		// handled by the constructor callback below.
		L.RegFunction("New", _CreateSystem_Text_RegularExpressions_Regex);
		// tostring() in Lua goes through the shared ToLua.op_ToString, not through this file's
		// ToString callback, which Lua reaches only by calling regex:ToString().
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("CacheSize", get_CacheSize, set_CacheSize);
		L.RegVar("Options", get_Options, null);
		L.RegVar("RightToLeft", get_RightToLeft, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSystem_Text_RegularExpressions_Regex(IntPtr L)
	{
		try
		{
			// The constructor chooses an overload by argument count alone. A wrong type at a given
			// slot is reported by CheckString or CheckObject, which raise a Lua error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				string pattern = ToLua.CheckString(L, 1);
				System.Text.RegularExpressions.Regex obj = new System.Text.RegularExpressions.Regex(pattern);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				string pattern2 = ToLua.CheckString(L, 1);
				// CheckObject returns an object that is unboxed to RegexOptions, so slot 2 must
				// hold a value tolua maps to that enum type.
				System.Text.RegularExpressions.RegexOptions options = (System.Text.RegularExpressions.RegexOptions)ToLua.CheckObject(L, 2, typeof(System.Text.RegularExpressions.RegexOptions));
				System.Text.RegularExpressions.Regex obj2 = new System.Text.RegularExpressions.Regex(pattern2, options);
				ToLua.PushObject(L, obj2);
				return 1;
			}
			else
			{
				// luaL_throw does not return normally into script code. Returning its result only
				// satisfies the compiler.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Text.RegularExpressions.Regex.New");
			}
		}
		catch (Exception ex)
		{
			// A malformed pattern makes the Regex constructor throw ArgumentException, which ends
			// up here and becomes a Lua error.
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Escape(IntPtr L)
	{
		try
		{
			// Exactly one argument is required; extra arguments are rejected rather than ignored.
			ToLua.CheckArgsCount(L, 1);
			string str = ToLua.CheckString(L, 1);
			// Regex.Escape puts a backslash before metacharacters, so for example "a.b" becomes
			// a\.b and then matches only that literal text.
			string s = System.Text.RegularExpressions.Regex.Escape(str);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Unescape(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string str = ToLua.CheckString(L, 1);
			string s = System.Text.RegularExpressions.Regex.Unescape(str);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsMatch(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The instance form is tried first: a Regex userdata at slot 1 and a string at slot 2.
			// CheckTypes starting at index 1 checks consecutive stack slots against the generic
			// type list.
			if (count == 2 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string arg = ToLua.ToString(L, 2);
				bool b = regex.IsMatch(arg);
				LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string, string>(L, 1))
			{
				// Two strings select the static Regex.IsMatch(input, pattern), so slot 1 is the
				// text searched and slot 2 is the pattern.
				string arg2 = ToLua.ToString(L, 1);
				string text = ToLua.ToString(L, 2);
				bool b2 = System.Text.RegularExpressions.Regex.IsMatch(arg2, text);
				LuaDLL.lua_pushboolean(L, b2);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string, int>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex2 = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string arg3 = ToLua.ToString(L, 2);
				// lua_tonumber returns a double, and the int cast truncates toward zero, so 2.9
				// becomes 2. A start beyond the input length makes IsMatch throw
				// ArgumentOutOfRangeException, which the catch reports.
				int startat = (int)LuaDLL.lua_tonumber(L, 3);
				bool b3 = regex2.IsMatch(arg3, startat);
				LuaDLL.lua_pushboolean(L, b3);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, string, System.Text.RegularExpressions.RegexOptions>(L, 1))
			{
				string input = ToLua.ToString(L, 1);
				string pattern = ToLua.ToString(L, 2);
				// Slot 3 must pass the RegexOptions type check above before this unboxing cast is
				// reached.
				System.Text.RegularExpressions.RegexOptions options = (System.Text.RegularExpressions.RegexOptions)ToLua.ToObject(L, 3);
				bool b4 = System.Text.RegularExpressions.Regex.IsMatch(input, pattern, options);
				LuaDLL.lua_pushboolean(L, b4);
				return 1;
			}
			else
			{
				// This is reached when no count and type combination matched, for example a single
				// argument or a number where a string is expected.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Text.RegularExpressions.Regex.IsMatch");
			}
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Match(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Match uses the same branch order as IsMatch, so a Regex at slot 1 always takes an
			// instance overload before the static pattern forms are considered.
			if (count == 2 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string arg = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.Match obj = regex.Match(arg);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string, string>(L, 1))
			{
				string arg2 = ToLua.ToString(L, 1);
				string text = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.Match obj2 = System.Text.RegularExpressions.Regex.Match(arg2, text);
				ToLua.PushObject(L, obj2);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string, int>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex2 = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string arg3 = ToLua.ToString(L, 2);
				int startat = (int)LuaDLL.lua_tonumber(L, 3);
				System.Text.RegularExpressions.Match obj3 = regex2.Match(arg3, startat);
				ToLua.PushObject(L, obj3);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, string, System.Text.RegularExpressions.RegexOptions>(L, 1))
			{
				string input = ToLua.ToString(L, 1);
				string pattern = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.RegexOptions options = (System.Text.RegularExpressions.RegexOptions)ToLua.ToObject(L, 3);
				System.Text.RegularExpressions.Match obj4 = System.Text.RegularExpressions.Regex.Match(input, pattern, options);
				ToLua.PushObject(L, obj4);
				return 1;
			}
			else if (count == 4)
			{
				// The four-argument form does no type pre-check. A wrong type at any slot raises a
				// Lua error from the Check calls instead of the "invalid arguments" message.
				System.Text.RegularExpressions.Regex regex3 = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
				string input2 = ToLua.CheckString(L, 2);
				int startat2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int beginning = (int)LuaDLL.luaL_checknumber(L, 4);
				// The two numbers go to Regex.Match(string, int, int), which searches only the
				// range that starts at the first number and runs for the second. With pattern "a"
				// on "abcabc" and numbers 3 and 3, the match is found at index 3.
				System.Text.RegularExpressions.Match obj5 = regex3.Match(input2, startat2, beginning);
				ToLua.PushObject(L, obj5);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Text.RegularExpressions.Regex.Match");
			}
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Matches(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string arg = ToLua.ToString(L, 2);
				// The MatchCollection goes to Lua as a userdata object, not a Lua table, so
				// scripts walk it through its bound members.
				System.Text.RegularExpressions.MatchCollection o = regex.Matches(arg);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string, string>(L, 1))
			{
				string arg2 = ToLua.ToString(L, 1);
				string text = ToLua.ToString(L, 2);
				// Two strings select the static Matches(input, pattern), which uses the same slot
				// order as IsMatch and Match.
				System.Text.RegularExpressions.MatchCollection o2 = System.Text.RegularExpressions.Regex.Matches(arg2, text);
				ToLua.PushObject(L, o2);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string, int>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex2 = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string arg3 = ToLua.ToString(L, 2);
				int startat = (int)LuaDLL.lua_tonumber(L, 3);
				// Matches(string, int) starts scanning at that index. After the truncating cast,
				// 1.7 behaves as 1.
				System.Text.RegularExpressions.MatchCollection o3 = regex2.Matches(arg3, startat);
				ToLua.PushObject(L, o3);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string, string, System.Text.RegularExpressions.RegexOptions>(L, 1))
			{
				string input = ToLua.ToString(L, 1);
				string pattern = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.RegexOptions options = (System.Text.RegularExpressions.RegexOptions)ToLua.ToObject(L, 3);
				System.Text.RegularExpressions.MatchCollection o4 = System.Text.RegularExpressions.Regex.Matches(input, pattern, options);
				ToLua.PushObject(L, o4);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Text.RegularExpressions.Regex.Matches");
			}
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Replace(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// For a Regex and string at slots 1 and 2, the MatchEvaluator check comes before the
			// string check. A third argument that passes both checks is therefore treated as an
			// evaluator.
			if (num == 3 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string, System.Text.RegularExpressions.MatchEvaluator>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string input = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.MatchEvaluator evaluator = (System.Text.RegularExpressions.MatchEvaluator)ToLua.ToObject(L, 3);
				string s = regex.Replace(input, evaluator);
				LuaDLL.lua_pushstring(L, s);
				return 1;
			}
			else if (num == 3 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string, string>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex2 = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string input2 = ToLua.ToString(L, 2);
				string replacement = ToLua.ToString(L, 3);
				string s2 = regex2.Replace(input2, replacement);
				LuaDLL.lua_pushstring(L, s2);
				return 1;
			}
			else if (num == 3 && TypeChecker.CheckTypes<string, string, string>(L, 1))
			{
				string input3 = ToLua.ToString(L, 1);
				string pattern = ToLua.ToString(L, 2);
				string replacement2 = ToLua.ToString(L, 3);
				string s3 = System.Text.RegularExpressions.Regex.Replace(input3, pattern, replacement2);
				LuaDLL.lua_pushstring(L, s3);
				return 1;
			}
			else if (num == 3 && TypeChecker.CheckTypes<string, string, System.Text.RegularExpressions.MatchEvaluator>(L, 1))
			{
				string input4 = ToLua.ToString(L, 1);
				string pattern2 = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.MatchEvaluator evaluator2 = (System.Text.RegularExpressions.MatchEvaluator)ToLua.ToObject(L, 3);
				string s4 = System.Text.RegularExpressions.Regex.Replace(input4, pattern2, evaluator2);
				LuaDLL.lua_pushstring(L, s4);
				return 1;
			}
			else if (num == 4 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string, string, int>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex3 = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string input5 = ToLua.ToString(L, 2);
				string replacement3 = ToLua.ToString(L, 3);
				// Replace(string, string, int) starts looking for matches at this index, while the
				// text before it is still kept in the result.
				int startat = (int)LuaDLL.lua_tonumber(L, 4);
				string s5 = regex3.Replace(input5, replacement3, startat);
				LuaDLL.lua_pushstring(L, s5);
				return 1;
			}
			else if (num == 4 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string, System.Text.RegularExpressions.MatchEvaluator, int>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex4 = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string input6 = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.MatchEvaluator evaluator3 = (System.Text.RegularExpressions.MatchEvaluator)ToLua.ToObject(L, 3);
				int startat2 = (int)LuaDLL.lua_tonumber(L, 4);
				string s6 = regex4.Replace(input6, evaluator3, startat2);
				LuaDLL.lua_pushstring(L, s6);
				return 1;
			}
			else if (num == 4 && TypeChecker.CheckTypes<string, string, string, System.Text.RegularExpressions.RegexOptions>(L, 1))
			{
				string input7 = ToLua.ToString(L, 1);
				string pattern3 = ToLua.ToString(L, 2);
				string replacement4 = ToLua.ToString(L, 3);
				System.Text.RegularExpressions.RegexOptions options = (System.Text.RegularExpressions.RegexOptions)ToLua.ToObject(L, 4);
				string s7 = System.Text.RegularExpressions.Regex.Replace(input7, pattern3, replacement4, options);
				LuaDLL.lua_pushstring(L, s7);
				return 1;
			}
			else if (num == 4 && TypeChecker.CheckTypes<string, string, System.Text.RegularExpressions.MatchEvaluator, System.Text.RegularExpressions.RegexOptions>(L, 1))
			{
				string input8 = ToLua.ToString(L, 1);
				string pattern4 = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.MatchEvaluator evaluator4 = (System.Text.RegularExpressions.MatchEvaluator)ToLua.ToObject(L, 3);
				System.Text.RegularExpressions.RegexOptions options2 = (System.Text.RegularExpressions.RegexOptions)ToLua.ToObject(L, 4);
				string s8 = System.Text.RegularExpressions.Regex.Replace(input8, pattern4, evaluator4, options2);
				LuaDLL.lua_pushstring(L, s8);
				return 1;
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, int, int>(L, 3))
			{
				System.Text.RegularExpressions.Regex regex5 = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
				string input9 = ToLua.CheckString(L, 2);
				string replacement5 = ToLua.ToString(L, 3);
				// The first number caps how many matches are replaced, and in .NET a count of -1
				// means all of them. For example, with pattern "a", replacement "b", count 2 and
				// start 0, "aaaa" becomes "bbaa".
				int count = (int)LuaDLL.lua_tonumber(L, 4);
				int startat3 = (int)LuaDLL.lua_tonumber(L, 5);
				string s9 = regex5.Replace(input9, replacement5, count, startat3);
				LuaDLL.lua_pushstring(L, s9);
				return 1;
			}
			else if (num == 5 && TypeChecker.CheckTypes<System.Text.RegularExpressions.MatchEvaluator, int, int>(L, 3))
			{
				System.Text.RegularExpressions.Regex regex6 = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
				string input10 = ToLua.CheckString(L, 2);
				// The evaluator at slot 3 passed the MatchEvaluator type check just above before
				// this cast.
				System.Text.RegularExpressions.MatchEvaluator evaluator5 = (System.Text.RegularExpressions.MatchEvaluator)ToLua.ToObject(L, 3);
				int count2 = (int)LuaDLL.lua_tonumber(L, 4);
				int startat4 = (int)LuaDLL.lua_tonumber(L, 5);
				string s10 = regex6.Replace(input10, evaluator5, count2, startat4);
				LuaDLL.lua_pushstring(L, s10);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Text.RegularExpressions.Regex.Replace");
			}
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Split(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string arg = ToLua.ToString(L, 2);
				// ToLua.Push hands the string[] of pieces back to Lua as a single value.
				string[] array = regex.Split(arg);
				ToLua.Push(L, array);
				return 1;
			}
			else if (num == 2 && TypeChecker.CheckTypes<string, string>(L, 1))
			{
				string arg2 = ToLua.ToString(L, 1);
				string text = ToLua.ToString(L, 2);
				// Two strings select the static Split(input, pattern), with the input at slot 1
				// and the pattern at slot 2.
				string[] array2 = System.Text.RegularExpressions.Regex.Split(arg2, text);
				ToLua.Push(L, array2);
				return 1;
			}
			else if (num == 3 && TypeChecker.CheckTypes<System.Text.RegularExpressions.Regex, string, int>(L, 1))
			{
				System.Text.RegularExpressions.Regex regex2 = (System.Text.RegularExpressions.Regex)ToLua.ToObject(L, 1);
				string arg3 = ToLua.ToString(L, 2);
				int startat = (int)LuaDLL.lua_tonumber(L, 3);
				// Split(string, int) treats this number as the maximum number of pieces, not as a
				// start index. With pattern "," on "a,b,c" and 2, the result is "a" and "b,c".
				string[] array3 = regex2.Split(arg3, startat);
				ToLua.Push(L, array3);
				return 1;
			}
			else if (num == 3 && TypeChecker.CheckTypes<string, string, System.Text.RegularExpressions.RegexOptions>(L, 1))
			{
				string input = ToLua.ToString(L, 1);
				string pattern = ToLua.ToString(L, 2);
				System.Text.RegularExpressions.RegexOptions options = (System.Text.RegularExpressions.RegexOptions)ToLua.ToObject(L, 3);
				string[] array4 = System.Text.RegularExpressions.Regex.Split(input, pattern, options);
				ToLua.Push(L, array4);
				return 1;
			}
			else if (num == 4)
			{
				// Like the four-argument Match branch, this one skips the type pre-check, so Check
				// failures raise Lua errors directly.
				System.Text.RegularExpressions.Regex regex3 = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
				string input2 = ToLua.CheckString(L, 2);
				int count = (int)LuaDLL.luaL_checknumber(L, 3);
				int startat2 = (int)LuaDLL.luaL_checknumber(L, 4);
				// Split(string, int, int) takes a maximum piece count and then the index where
				// scanning starts. With pattern ",", "a,b,c", 2 and 0, the result is "a" and
				// "b,c".
				string[] array5 = regex3.Split(input2, count, startat2);
				ToLua.Push(L, array5);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Text.RegularExpressions.Regex.Split");
			}
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGroupNames(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
			// Group 0, the whole match, is always present. For the pattern (?<y>\d+)-(\d+), the
			// names come back as "0", "1", "y", with numbered groups listed before named ones.
			string[] array = regex.GetGroupNames();
			ToLua.Push(L, array);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGroupNumbers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
			// For the same pattern, the numbers come back as 0, 1 and 2, because the named group
			// is numbered after the unnamed ones.
			int[] array = regex.GetGroupNumbers();
			ToLua.Push(L, array);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GroupNameFromNumber(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
			// The Lua number is truncated to int before the lookup, so 1.9 asks for group 1.
			int i = (int)LuaDLL.luaL_checknumber(L, 2);
			string s = regex.GroupNameFromNumber(i);
			LuaDLL.lua_pushstring(L, s);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GroupNumberFromName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
			string name = ToLua.CheckString(L, 2);
			// If the name is not a group in the pattern, Regex returns -1, which Lua receives as
			// an ordinary integer rather than as an error.
			int num = regex.GroupNumberFromName(name);
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)ToLua.CheckObject<System.Text.RegularExpressions.Regex>(L, 1);
			// Regex.ToString returns the pattern text given to the constructor, not a description
			// of the options.
			string value = regex.ToString();
			LuaDLL.lua_pushstring(L, value);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CacheSize(IntPtr L)
	{
		try
		{
			// This reads the process-wide Regex.CacheSize, which bounds how many patterns the
			// static Regex methods keep compiled. The stack is not read.
			LuaDLL.lua_pushinteger(L, System.Text.RegularExpressions.Regex.CacheSize);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Options(IntPtr L)
	{
		// obj is declared outside the try block so the catch can pass it to toluaL_exception,
		// which then reports the nil-receiver case with the given message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// When slot 1 holds nil, the cast yields null and reading Options throws. The catch
			// then turns that into the nil-index error.
			System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)obj;
			System.Text.RegularExpressions.RegexOptions regexOptions = regex.Options;
			// ToLua.Push gives Lua the enum value itself, so scripts can compare it with
			// RegexOptions values bound elsewhere.
			ToLua.Push(L, regexOptions);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Options on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_RightToLeft(IntPtr L)
	{
		object obj = null;
		try
		{
			// The receiver is read the same way as in get_Options, so a nil receiver ends in the
			// same kind of error with this property's name.
			obj = ToLua.ToObject(L, 1);
			System.Text.RegularExpressions.Regex regex = (System.Text.RegularExpressions.Regex)obj;
			bool rightToLeft = regex.RightToLeft;
			LuaDLL.lua_pushboolean(L, rightToLeft);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RightToLeft on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CacheSize(IntPtr L)
	{
		try
		{
			// The new value is read from slot 2 because slot 1 holds the table or object being
			// assigned through. A non-number raises a Lua error from luaL_checknumber.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			// Regex.CacheSize rejects negative values with ArgumentOutOfRangeException, which the
			// catch turns into a Lua error. Changing it affects every static Regex call in the
			// process.
			System.Text.RegularExpressions.Regex.CacheSize = num;
			// The setter pushes nothing, so it reports zero return values to Lua.
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}
}
