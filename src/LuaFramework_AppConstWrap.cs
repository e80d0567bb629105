/*
 * Publishes AppConst values to Lua as a static table of properties. Some getters push string
 * literals fixed in this wrapper; loginUrl, assetVersion and realUpdateUrl read
 * LuaFramework.AppConst's static members at each access. Only loginUrl and assetVersion can be
 * assigned from Lua, and those writes go straight into the shared C# static fields, so C# code and
 * later Lua reads see the new value.
 */
using System;

public class LuaFramework_AppConstWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// A null setter makes a property read-only from Lua; assigning to one of those fails
		// instead of changing anything.
		L.BeginStaticLibs("AppConst");
		L.RegVar("extName", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_extName), null);
		L.RegVar("streamingAssets", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_streamingAssets), null);
		L.RegVar("updateUrl", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_updateUrl), null);
		L.RegVar("language3Url", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_language3Url), null);
		L.RegVar("gmUrl", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_gmUrl), null);
		L.RegVar("channel", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_channel), null);
		L.RegVar("loginUrl", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_loginUrl), new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.set_loginUrl));
		L.RegVar("gmVersion", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_gmVersion), null);
		L.RegVar("assetVersion", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_assetVersion), new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.set_assetVersion));
		L.RegVar("realUpdateUrl", new LuaInterface.LuaCSFunction(LuaFramework_AppConstWrap.get_realUpdateUrl), null);
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_extName(IntPtr L)
	{
		// Like extName, streamingAssets, updateUrl, language3Url, gmUrl, channel and gmVersion,
		// this getter pushes a literal held in the wrapper, not a value read from AppConst at call
		// time.
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, ".unity3d");
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_streamingAssets(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "StreamingAssets");
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_updateUrl(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "http://cdn.game-host.example/rome/android");
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_language3Url(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "http://lang.game-host.example");
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_gmUrl(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "http://gm.game-host.example");
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_channel(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "HaiWai");
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_loginUrl(IntPtr L)
	{
		try
		{
			// Read on every access, so a change made by set_loginUrl or by C# code shows on the
			// next read.
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.loginUrl);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_gmVersion(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, "1");
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_assetVersion(IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.assetVersion);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_realUpdateUrl(IntPtr L)
	{
		try
		{
			// realUpdateUrl has no setter, so Lua can only observe changes made on the C# side.
			LuaInterface.LuaDLL.lua_pushstring(L, LuaFramework.AppConst.realUpdateUrl);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_loginUrl(IntPtr L)
	{
		try
		{
			// The assigned value is read from stack slot 2 and checked as a string before it
			// overwrites the static field.
			string loginUrl = LuaInterface.ToLua.CheckString(L, 2);
			LuaFramework.AppConst.loginUrl = loginUrl;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_assetVersion(IntPtr L)
	{
		try
		{
			// Same pattern as set_loginUrl; the new value is what get_assetVersion returns
			// afterwards.
			string assetVersion = LuaInterface.ToLua.CheckString(L, 2);
			LuaFramework.AppConst.assetVersion = assetVersion;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
