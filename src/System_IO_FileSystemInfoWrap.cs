/*
 * Exposes System.IO.FileSystemInfo to Lua through ToLua by registering C# callbacks for its
 * methods and properties. Register names the class and its MarshalByRefObject base, then binds
 * each callback, and EndClass closes the registration. Each callback reads its receiver from Lua
 * stack slot 1 and any argument from slot 2. It returns how many values it pushed. Any exception
 * is handed to LuaDLL.toluaL_exception, and its result is returned instead.
 */
using System;
using LuaInterface;

public class System_IO_FileSystemInfoWrap
{
	/// <summary>
	/// All RegFunction and RegVar calls must sit between BeginClass and EndClass so they attach to
	/// the FileSystemInfo class being built.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(System.IO.FileSystemInfo), typeof(MarshalByRefObject));
		L.RegFunction("GetObjectData", GetObjectData);
		L.RegFunction("Delete", Delete);
		L.RegFunction("Refresh", Refresh);
		// Uses the shared ToLua.op_ToString helper rather than a callback defined in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter registers only a getter, so Exists, Name, FullName and
		// Extension are read-only from Lua.
		L.RegVar("Exists", get_Exists, null);
		L.RegVar("Name", get_Name, null);
		L.RegVar("FullName", get_FullName, null);
		L.RegVar("Extension", get_Extension, null);
		// Attributes and the six time properties get both a getter and a setter, so Lua can assign
		// them.
		L.RegVar("Attributes", get_Attributes, set_Attributes);
		L.RegVar("CreationTime", get_CreationTime, set_CreationTime);
		L.RegVar("CreationTimeUtc", get_CreationTimeUtc, set_CreationTimeUtc);
		L.RegVar("LastAccessTime", get_LastAccessTime, set_LastAccessTime);
		L.RegVar("LastAccessTimeUtc", get_LastAccessTimeUtc, set_LastAccessTimeUtc);
		L.RegVar("LastWriteTime", get_LastWriteTime, set_LastWriteTime);
		L.RegVar("LastWriteTimeUtc", get_LastWriteTimeUtc, set_LastWriteTimeUtc);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObjectData(IntPtr L)
	{
		try
		{
			// Any other argument count throws, and the catch turns that into a Lua error.
			ToLua.CheckArgsCount(L, 3);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)ToLua.CheckObject<System.IO.FileSystemInfo>(L, 1);
			System.Runtime.Serialization.SerializationInfo info = (System.Runtime.Serialization.SerializationInfo)ToLua.CheckObject(L, 2, typeof(System.Runtime.Serialization.SerializationInfo));
			// StreamingContext is a struct, so it is read through StackTraits rather than cast
			// from CheckObject.
			System.Runtime.Serialization.StreamingContext context = StackTraits<System.Runtime.Serialization.StreamingContext>.Check(L, 3);
			fileSystemInfo.GetObjectData(info, context);
			return 0;
		}
		catch (Exception e)
		{
			// The exception is converted into a Lua error, and toluaL_exception's result is
			// returned as this callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Delete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)ToLua.CheckObject<System.IO.FileSystemInfo>(L, 1);
			fileSystemInfo.Delete();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Refresh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)ToLua.CheckObject<System.IO.FileSystemInfo>(L, 1);
			fileSystemInfo.Refresh();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Exists(IntPtr L)
	{
		// Declared outside the try so the catch can pass the receiver to toluaL_exception together
		// with the nil-index message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			bool exists = fileSystemInfo.Exists;
			// One boolean is pushed, so the callback returns 1.
			LuaDLL.lua_pushboolean(L, exists);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Exists on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			string name = fileSystemInfo.Name;
			LuaDLL.lua_pushstring(L, name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FullName(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			string fullName = fileSystemInfo.FullName;
			LuaDLL.lua_pushstring(L, fullName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FullName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Extension(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			string extension = fileSystemInfo.Extension;
			LuaDLL.lua_pushstring(L, extension);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Extension on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Attributes(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			System.IO.FileAttributes attributes = fileSystemInfo.Attributes;
			ToLua.Push(L, attributes);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Attributes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CreationTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime creationTime = fileSystemInfo.CreationTime;
			ToLua.PushValue(L, creationTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CreationTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CreationTimeUtc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime creationTimeUtc = fileSystemInfo.CreationTimeUtc;
			ToLua.PushValue(L, creationTimeUtc);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CreationTimeUtc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LastAccessTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime lastAccessTime = fileSystemInfo.LastAccessTime;
			ToLua.PushValue(L, lastAccessTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastAccessTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LastAccessTimeUtc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime lastAccessTimeUtc = fileSystemInfo.LastAccessTimeUtc;
			ToLua.PushValue(L, lastAccessTimeUtc);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastAccessTimeUtc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LastWriteTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime lastWriteTime = fileSystemInfo.LastWriteTime;
			ToLua.PushValue(L, lastWriteTime);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastWriteTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LastWriteTimeUtc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime lastWriteTimeUtc = fileSystemInfo.LastWriteTimeUtc;
			ToLua.PushValue(L, lastWriteTimeUtc);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastWriteTimeUtc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Attributes(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			System.IO.FileAttributes attributes = (System.IO.FileAttributes)ToLua.CheckObject(L, 2, typeof(System.IO.FileAttributes));
			fileSystemInfo.Attributes = attributes;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Attributes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CreationTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime value = StackTraits<DateTime>.Check(L, 2);
			fileSystemInfo.CreationTime = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CreationTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_CreationTimeUtc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime value = StackTraits<DateTime>.Check(L, 2);
			fileSystemInfo.CreationTimeUtc = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CreationTimeUtc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LastAccessTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime value = StackTraits<DateTime>.Check(L, 2);
			fileSystemInfo.LastAccessTime = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastAccessTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LastAccessTimeUtc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime value = StackTraits<DateTime>.Check(L, 2);
			fileSystemInfo.LastAccessTimeUtc = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastAccessTimeUtc on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LastWriteTime(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime value = StackTraits<DateTime>.Check(L, 2);
			fileSystemInfo.LastWriteTime = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastWriteTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LastWriteTimeUtc(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			System.IO.FileSystemInfo fileSystemInfo = (System.IO.FileSystemInfo)o;
			DateTime value = StackTraits<DateTime>.Check(L, 2);
			fileSystemInfo.LastWriteTimeUtc = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastWriteTimeUtc on a nil value");
		}
	}
}
