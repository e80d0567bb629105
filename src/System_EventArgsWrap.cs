/// <summary>
/// Exposes System.EventArgs to Lua. Register declares the class with object as its base and maps
/// New to a constructor wrapper that accepts no arguments. It also adds a read-only Empty field
/// whose getter pushes the shared EventArgs.Empty instance.
/// </summary>
public class System_EventArgsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(System.EventArgs), typeof(object), null);
		L.RegFunction("New", _CreateSystem_EventArgs);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Empty", get_Empty, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT-compiled Mono builds hand this static method to native Lua as a
	/// callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateSystem_EventArgs(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// lua_gettop counts the values Lua passed, and New accepts none, so EventArgs.New(1)
			// raises a Lua error instead of ignoring the extra value.
			if (count == 0)
			{
				System.EventArgs obj = new System.EventArgs();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.EventArgs.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Empty(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, System.EventArgs.Empty);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
