/*
 * Exposes the static camera-capture helpers of LuaFramework.CaptureUtils, plus a constructor, to
 * Lua. Each callback reads its arguments from the Lua stack by position, calls the C# method,
 * pushes the result and returns how many values it left for Lua. A C# exception is caught and
 * turned into a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class LuaFramework_CaptureUtilsWrap
{
	public static void Register(LuaState L)
	{
		// The RegFunction calls must sit between BeginClass and EndClass so they are registered on
		// this class.
		L.BeginClass(typeof(LuaFramework.CaptureUtils), typeof(object), null);
		L.RegFunction("CaptureCameraRT", new LuaCSFunction(LuaFramework_CaptureUtilsWrap.CaptureCameraRT));
		L.RegFunction("CaptureCamera", new LuaCSFunction(LuaFramework_CaptureUtilsWrap.CaptureCamera));
		L.RegFunction("New", new LuaCSFunction(LuaFramework_CaptureUtilsWrap._CreateLuaFramework_CaptureUtils));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_CaptureUtils(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// New takes no arguments. Passing anything, even an explicit nil, fails the count
			// check and raises a Lua error.
			if (count == 0)
			{
				LuaFramework.CaptureUtils obj = new LuaFramework.CaptureUtils();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.CaptureUtils.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CaptureCameraRT(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			// The casts truncate Lua numbers toward zero, so a width of 640.9 becomes 640.
			int width = (int)LuaDLL.luaL_checknumber(L, 1);
			int height = (int)LuaDLL.luaL_checknumber(L, 2);
			RenderTextureFormat format = (RenderTextureFormat)ToLua.CheckObject(L, 3, typeof(RenderTextureFormat));
			Camera[] cameras = ToLua.CheckObjectArray<Camera>(L, 4);
			RenderTexture o = LuaFramework.CaptureUtils.CaptureCameraRT(width, height, format, cameras);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CaptureCamera(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			int width = (int)LuaDLL.luaL_checknumber(L, 1);
			int height = (int)LuaDLL.luaL_checknumber(L, 2);
			TextureFormat format = (TextureFormat)ToLua.CheckObject(L, 3, typeof(TextureFormat));
			Camera[] cameras = ToLua.CheckObjectArray<Camera>(L, 4);
			Texture2D o = LuaFramework.CaptureUtils.CaptureCamera(width, height, format, cameras);
			// Texture2D is sealed, so it is pushed with PushSealed, while the RenderTexture result
			// above uses the general Push.
			ToLua.PushSealed<Texture2D>(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
