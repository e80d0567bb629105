/*
 * Makes System.IO.DirectoryInfo callable from Lua by registering a class, derived from
 * FileSystemInfo, whose functions and read-only properties forward to the .NET members. Register
 * opens the class with BeginClass and closes it with EndClass, and each RegFunction or RegVar
 * between them attaches to that class. Each wrapped callback reads its arguments from the Lua
 * stack, picks an overload by argument count, pushes any result and returns how many values it
 * pushed. A .NET exception, such as an IOException from the file system, is turned into a Lua
 * error by toluaL_exception instead of escaping into native code.
 */
using System;
public class System_IO_DirectoryInfoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.IO.DirectoryInfo), typeof(System.IO.FileSystemInfo), null);
		L.RegFunction("Create", Create);
		L.RegFunction("CreateSubdirectory", CreateSubdirectory);
		L.RegFunction("GetFiles", GetFiles);
		L.RegFunction("GetDirectories", GetDirectories);
		L.RegFunction("GetFileSystemInfos", GetFileSystemInfos);
		L.RegFunction("Delete", Delete);
		L.RegFunction("MoveTo", MoveTo);
		L.RegFunction("ToString", ToString);
		L.RegFunction("SetAccessControl", SetAccessControl);
		L.RegFunction("New", _CreateSystem_IO_DirectoryInfo);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The setters are null, so Exists, Name, Parent and Root can be read from Lua but not
		// assigned.
		L.RegVar("Exists", get_Exists, null);
		L.RegVar("Name", get_Name, null);
		L.RegVar("Parent", get_Parent, null);
		L.RegVar("Root", get_Root, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_IO_DirectoryInfo(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The constructor takes exactly one string path, so DirectoryInfo.New("logs") pushes
			// one wrapped object and any other count raises a Lua error.
			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.IO.DirectoryInfo obj = new System.IO.DirectoryInfo(arg0);
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.IO.DirectoryInfo.New");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With colon syntax the DirectoryInfo itself is argument 1, so dir:Create() arrives
			// with a count of 1, and 0 is returned because nothing is pushed.
			if (count == 1)
			{
				// CheckObject raises a Lua error if argument 1 is not a DirectoryInfo, so the cast
				// below only runs on a matching value.
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				obj.Create();
				return 0;
			}
			else if (count == 2)
			{
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.IO.DirectoryInfo.Create");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateSubdirectory(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A count of 2 means the receiver plus a relative path, and the new subdirectory's
			// DirectoryInfo is pushed as the single result.
			if (count == 2)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.IO.DirectoryInfo o = obj.CreateSubdirectory(arg0);
				LuaInterface.ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3)
			{
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.IO.DirectoryInfo.CreateSubdirectory");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFiles(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by count. dir:GetFiles() gives 1 and lists the files directly
			// inside the directory. dir:GetFiles("*.txt") gives 2 and filters by pattern. A third
			// argument must be a SearchOption, for example AllDirectories to include subfolders.
			if (count == 1)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				System.IO.FileInfo[] o = obj.GetFiles();
				// The whole FileInfo array is pushed as one value, so Lua gets a single result
				// rather than one value per file.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.IO.FileInfo[] o = obj.GetFiles(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.IO.SearchOption arg1 = (System.IO.SearchOption)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.IO.SearchOption));
				System.IO.FileInfo[] o = obj.GetFiles(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.IO.DirectoryInfo.GetFiles");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDirectories(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Dispatch mirrors GetFiles (receiver only, plus pattern, plus SearchOption), but each
			// call yields a DirectoryInfo array.
			if (count == 1)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				System.IO.DirectoryInfo[] o = obj.GetDirectories();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.IO.DirectoryInfo[] o = obj.GetDirectories(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.IO.SearchOption arg1 = (System.IO.SearchOption)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.IO.SearchOption));
				System.IO.DirectoryInfo[] o = obj.GetDirectories(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.IO.DirectoryInfo.GetDirectories");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFileSystemInfos(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the receiver-only and pattern forms exist here, so passing a SearchOption as a
			// third argument raises a Lua error.
			if (count == 1)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				System.IO.FileSystemInfo[] o = obj.GetFileSystemInfos();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.IO.FileSystemInfo[] o = obj.GetFileSystemInfos(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.IO.DirectoryInfo.GetFileSystemInfos");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Delete(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Delete() removes only an empty directory; on a non-empty one .NET throws an
			// IOException, which reaches Lua as an error through the catch.
			if (count == 1)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
                obj.Delete();
				return 0;
			}
			else if (count == 2)
			{
				System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
				// luaL_checkboolean requires a boolean at position 2, and passing true also
				// deletes the directory's files and subdirectories.
				bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Delete(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: System.IO.DirectoryInfo.Delete");
			}
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int MoveTo(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount fixes the count at exactly 2, the receiver and the destination path,
			// because MoveTo has a single overload.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.MoveTo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ToString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.IO.DirectoryInfo));
			string o = obj.ToString();
			// lua_pushstring gives Lua a plain string rather than a wrapped .NET object.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetAccessControl(System.IntPtr L)
	{
		try
		{
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Exists(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on; it stays null if ToObject
		// itself threw.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject. A nil receiver leaves obj null, so
			// reading Exists throws, and a receiver of another type fails at the cast; both
			// exceptions land in the catch.
			o =LuaInterface.ToLua.ToObject(L, 1);
			System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)o;
			bool ret = obj.Exists;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and a nil-index message go to toluaL_exception together with the
			// exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Exists on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Name(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same pattern as get_Exists: a nil or mistyped receiver is handled in the catch with
			// its own message.
			o =LuaInterface.ToLua.ToObject(L, 1);
			System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)o;
			string ret = obj.Name;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Parent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o =LuaInterface.ToLua.ToObject(L, 1);
			System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)o;
			// Parent is null when the path denotes a root directory, and that null is passed to
			// PushSealed as is.
			System.IO.DirectoryInfo ret = obj.Parent;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Parent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Root(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Follows the get_Parent pattern, pushing the DirectoryInfo for the root of this
			// directory's path.
			o =LuaInterface.ToLua.ToObject(L, 1);
			System.IO.DirectoryInfo obj = (System.IO.DirectoryInfo)o;
			System.IO.DirectoryInfo ret = obj.Root;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Root on a nil value");
		}
	}
}
