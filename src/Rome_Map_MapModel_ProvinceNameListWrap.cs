/*
 * Binds ProvinceNameList into Lua as a class deriving from its CSharpSingle base, with a New that
 * accepts no arguments and three forwarding methods. Each callback checks the argument count and
 * type and calls through to the instance at stack index 1. It then pushes the single result and
 * returns 1. Thrown exceptions are reported as Lua errors.
 */
using System;
using LuaInterface;
using Rome;

public class Rome_Map_MapModel_ProvinceNameListWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(Rome.Map.MapModel.ProvinceNameList), typeof(LuaFramework.CSharpSingle<Rome.Map.MapModel.ProvinceNameList>), null);
        L.RegFunction("GetNamesLength", GetNamesLength);
        L.RegFunction("GetName", GetName);
        L.RegFunction("RandomName", RandomName);
		L.RegFunction("New", _CreateRome_Map_MapModel_ProvinceNameList);
		L.RegFunction("__tostring", ToLua.op_ToString);  
		L.EndClass();
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRome_Map_MapModel_ProvinceNameList(IntPtr L)
	{
		try
		{
			// Only a call with an empty stack constructs an instance; New with any argument falls
			// through to luaL_throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Rome.Map.MapModel.ProvinceNameList obj = new Rome.Map.MapModel.ProvinceNameList();
				ToLua.PushObject(L, obj);  
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Rome.Map.MapModel.ProvinceNameList.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetNamesLength(IntPtr L)
    {
        try
        {
            // The arity is fixed at one, the instance, and passing anything else raises an error
            // from the check.
            ToLua.CheckArgsCount(L, 1);
            Rome.Map.MapModel.ProvinceNameList obj = (Rome.Map.MapModel.ProvinceNameList)ToLua.CheckObject<Rome.Map.MapModel.ProvinceNameList>(L, 1);

            int ret = obj.GetNamesLength();
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetName(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Rome.Map.MapModel.ProvinceNameList obj = (Rome.Map.MapModel.ProvinceNameList)ToLua.CheckObject<Rome.Map.MapModel.ProvinceNameList>(L, 1);
            // luaL_checknumber rejects non-numbers, and the int cast drops the fraction, so -1.5
            // becomes -1 before GetName sees it.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            string ret = obj.GetName(arg0);
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RandomName(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Rome.Map.MapModel.ProvinceNameList obj = (Rome.Map.MapModel.ProvinceNameList)ToLua.CheckObject<Rome.Map.MapModel.ProvinceNameList>(L, 1);

            // RandomName yields an int, which is pushed with lua_pushinteger so Lua gets a number
            // rather than a string.
            int ret = obj.RandomName();
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
