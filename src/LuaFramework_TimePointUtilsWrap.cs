/*
 * Binds TimePointUtils, a MonoSingle-derived class, for Lua. It registers methods that add and
 * remove OnTimePoint callbacks, equality, string conversion, and an OnTimePoint factory that turns
 * a Lua function into that delegate type. Lua code builds a callback with OnTimePoint, passes it
 * to an Add method, and can later pass a delegate to a Remove method. AddCallBackOnTimePoint picks
 * its C# overload by inspecting argument types at run time. The other method wrappers check for a
 * fixed count of two.
 */
using System;
using LuaInterface;

public class LuaFramework_TimePointUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TimePointUtils), typeof(LuaFramework.MonoSingle<LuaFramework.TimePointUtils>), null);
		L.RegFunction("AddCallBackOnHour", new LuaCSFunction(AddCallBackOnHour));
		L.RegFunction("AddCallBackOnHalfHour", new LuaCSFunction(AddCallBackOnHalfHour));
		L.RegFunction("AddCallBackOnTimePoint", new LuaCSFunction(AddCallBackOnTimePoint));
		L.RegFunction("RemoveCallBack", new LuaCSFunction(RemoveCallBack));
		L.RegFunction("RemoveCallBackOnTimePoint", new LuaCSFunction(RemoveCallBackOnTimePoint));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// OnTimePoint is exposed as a plain function on this class table that builds a delegate
		// from Lua values.
		L.RegFunction("OnTimePoint", LuaFramework_TimePointUtils_OnTimePoint);
		L.EndClass();
	}

	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddCallBackOnHour(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TimePointUtils obj = (LuaFramework.TimePointUtils)ToLua.CheckObject<LuaFramework.TimePointUtils>(L, 1);
			// The second value is converted to an OnTimePoint delegate, and a Lua error is raised
			// if it cannot be.
			LuaFramework.TimePointUtils.OnTimePoint arg0 = (LuaFramework.TimePointUtils.OnTimePoint)ToLua.CheckDelegate<LuaFramework.TimePointUtils.OnTimePoint>(L, 2);
			obj.AddCallBackOnHour(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddCallBackOnHalfHour(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TimePointUtils obj = (LuaFramework.TimePointUtils)ToLua.CheckObject<LuaFramework.TimePointUtils>(L, 1);
			LuaFramework.TimePointUtils.OnTimePoint arg0 = (LuaFramework.TimePointUtils.OnTimePoint)ToLua.CheckDelegate<LuaFramework.TimePointUtils.OnTimePoint>(L, 2);
			obj.AddCallBackOnHalfHour(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddCallBackOnTimePoint(IntPtr L)
	{
		try
		{
			// The count is read without checking so that both overloads can be tested. Seven
			// values means receiver, callback and five lists.
			int count = LuaDLL.lua_gettop(L);

			// The List<int> overload is tried first. Types are checked from index 3 across all
			// five list arguments, so only a call whose five values all match List<int> takes this
			// branch.
			if (count == 7 && TypeChecker.CheckTypes<System.Collections.Generic.List<System.Int32>, System.Collections.Generic.List<System.Int32>, System.Collections.Generic.List<System.Int32>, System.Collections.Generic.List<System.Int32>, System.Collections.Generic.List<System.Int32>>(L, 3))
			{
				LuaFramework.TimePointUtils obj = (LuaFramework.TimePointUtils)ToLua.CheckObject<LuaFramework.TimePointUtils>(L, 1);
				LuaFramework.TimePointUtils.OnTimePoint arg0 = (LuaFramework.TimePointUtils.OnTimePoint)ToLua.CheckDelegate<LuaFramework.TimePointUtils.OnTimePoint>(L, 2);
				// ToObject is enough here because CheckTypes has already confirmed the type.
				System.Collections.Generic.List<System.Int32> arg1 = (System.Collections.Generic.List<System.Int32>)ToLua.ToObject(L, 3);
				System.Collections.Generic.List<System.Int32> arg2 = (System.Collections.Generic.List<System.Int32>)ToLua.ToObject(L, 4);
				System.Collections.Generic.List<System.Int32> arg3 = (System.Collections.Generic.List<System.Int32>)ToLua.ToObject(L, 5);
				System.Collections.Generic.List<System.Int32> arg4 = (System.Collections.Generic.List<System.Int32>)ToLua.ToObject(L, 6);
				System.Collections.Generic.List<System.Int32> arg5 = (System.Collections.Generic.List<System.Int32>)ToLua.ToObject(L, 7);
				obj.AddCallBackOnTimePoint(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes<int[], int[], int[], int[], int[]>(L, 3))
			{
				LuaFramework.TimePointUtils obj = (LuaFramework.TimePointUtils)ToLua.CheckObject<LuaFramework.TimePointUtils>(L, 1);
				LuaFramework.TimePointUtils.OnTimePoint arg0 = (LuaFramework.TimePointUtils.OnTimePoint)ToLua.CheckDelegate<LuaFramework.TimePointUtils.OnTimePoint>(L, 2);
				// Each of the five values is read as an int array.
				int[] arg1 = ToLua.ToNumberArray<int>(L, 3);
				int[] arg2 = ToLua.ToNumberArray<int>(L, 4);
				int[] arg3 = ToLua.ToNumberArray<int>(L, 5);
				int[] arg4 = ToLua.ToNumberArray<int>(L, 6);
				int[] arg5 = ToLua.ToNumberArray<int>(L, 7);
				obj.AddCallBackOnTimePoint(arg0, arg1, arg2, arg3, arg4, arg5);
				return 0;
			}
			else
			{
				// A wrong count or mismatched types end up here, raising a Lua error that names
				// the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.TimePointUtils.AddCallBackOnTimePoint");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveCallBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TimePointUtils obj = (LuaFramework.TimePointUtils)ToLua.CheckObject<LuaFramework.TimePointUtils>(L, 1);
			LuaFramework.TimePointUtils.OnTimePoint arg0 = (LuaFramework.TimePointUtils.OnTimePoint)ToLua.CheckDelegate<LuaFramework.TimePointUtils.OnTimePoint>(L, 2);
			obj.RemoveCallBack(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveCallBackOnTimePoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TimePointUtils obj = (LuaFramework.TimePointUtils)ToLua.CheckObject<LuaFramework.TimePointUtils>(L, 1);
			LuaFramework.TimePointUtils.OnTimePoint arg0 = (LuaFramework.TimePointUtils.OnTimePoint)ToLua.CheckDelegate<LuaFramework.TimePointUtils.OnTimePoint>(L, 2);
			obj.RemoveCallBackOnTimePoint(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object a1 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object a2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Unity's == makes a destroyed object equal to nil.
            bool o = a1 == a2;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LuaFramework_TimePointUtils_OnTimePoint(IntPtr L)
    {
        try
        {
			// Any count other than one takes the second branch, which requires a table at index 2;
			// extra values after it are ignored.
			int count = LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
            { 
				// Creates the delegate from the function alone.
				System.Delegate ret = DelegateTraits<LuaFramework.TimePointUtils.OnTimePoint>.Create(arg0);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaInterface.LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				// Create receives the table alongside the function. A call with only a table and
				// no function fails earlier at CheckLuaFunction.
				System.Delegate ret = DelegateTraits<LuaFramework.TimePointUtils.OnTimePoint>.Create(arg0, arg1);
				ToLua.Push(L, ret);
			}

			// Both branches push exactly one delegate, so there is one return value.
			return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
