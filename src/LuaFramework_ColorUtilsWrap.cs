/*
 * Publishes LuaFramework.ColorUtils.HexToColor in a static Lua library named ColorUtils, which has
 * no constructor. The call takes exactly one string and pushes back the resulting Color.
 */
using System;
using LuaInterface;

public class LuaFramework_ColorUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ColorUtils");
		L.RegFunction("HexToColor", new LuaCSFunction(LuaFramework_ColorUtilsWrap.HexToColor));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HexToColor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string s = ToLua.CheckString(L, 1);
			UnityEngine.Color o = LuaFramework.ColorUtils.HexToColor(s);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
