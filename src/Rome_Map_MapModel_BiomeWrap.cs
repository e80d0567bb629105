/*
 * Makes the Rome.Map.MapModel.Biome enum visible to Lua: each registered member becomes a field
 * whose getter pushes that value, and IntToEnum turns a number back into a Biome. Register also
 * installs CheckType and Push into the generic TypeTraits and StackTraits slots for Biome. Other
 * bindings can then test and push Biome values through those slots.
 */
using System;
using Rome.Map;
using LuaInterface;

public class Rome_Map_MapModel_BiomeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Rome.Map.MapModel.Biome));
		// A null setter leaves each of these members read-only from Lua.
		L.RegVar("Ocean", get_Ocean, null);
		L.RegVar("Mountain", get_Mountain, null);
		L.RegVar("Forest", get_Forest, null);
		L.RegVar("Hills", get_Hills, null);
		L.RegVar("Flatland", get_Flatland, null);
		L.RegVar("Grasslands", get_Grasslands, null);
		L.RegVar("Desert", get_Desert, null);
		L.RegVar("Lake", get_Lake, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These two assignments must follow the enum registration so that generic checks and
		// pushes for Biome use the enum-specific helpers below.
		TypeTraits<Rome.Map.MapModel.Biome>.Check = CheckType;
		StackTraits<Rome.Map.MapModel.Biome>.Push = Push;
	}

	static void Push(IntPtr L, Rome.Map.MapModel.Biome arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
        return TypeChecker.CheckEnumType(typeof(Rome.Map.MapModel.Biome), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ocean(IntPtr L)
	{
		ToLua.Push(L, Rome.Map.MapModel.Biome.Ocean);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Mountain(IntPtr L)
	{
		ToLua.Push(L, Rome.Map.MapModel.Biome.Mountain);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Forest(IntPtr L)
	{
		ToLua.Push(L, Rome.Map.MapModel.Biome.Forest);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Hills(IntPtr L)
	{
		ToLua.Push(L, Rome.Map.MapModel.Biome.Hills);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Flatland(IntPtr L)
	{
		ToLua.Push(L, Rome.Map.MapModel.Biome.Flatland);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Grasslands(IntPtr L)
	{
		ToLua.Push(L, Rome.Map.MapModel.Biome.Grasslands);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Desert(IntPtr L)
	{
		ToLua.Push(L, Rome.Map.MapModel.Biome.Desert);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Lake(IntPtr L)
	{
		ToLua.Push(L, Rome.Map.MapModel.Biome.Lake);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Nothing validates the argument. lua_tonumber's result is truncated by the int cast, and
		// the enum cast accepts any integer, so 3.7 becomes the Biome with underlying value 3,
		// which may match none of the members registered above.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        Rome.Map.MapModel.Biome o = (Rome.Map.MapModel.Biome)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
