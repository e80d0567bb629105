/*
 * Exposes LuaFramework.TableViewSection instances to Lua as a class whose base is TableView, so
 * members not bound here can fall back to the TableView wrapper. Register binds three methods, the
 * equality and tostring metamethods, and five fields as getter/setter pairs. Method wrappers
 * validate self with CheckObject. Field accessors fetch self with ToObject and hand it to the
 * exception handler, so a nil receiver is reported with a message that names the field.
 * MoveContentByIndex is the only overloaded method, and it picks its C# overload by how many
 * values Lua passed.
 */
using System;
using LuaInterface;
public class LuaFramework_TableViewSectionWrap
{
    public LuaFramework_TableViewSectionWrap()
    {
    }

    
    /// <summary>
    /// The second argument of BeginClass names the base type for inherited lookups. __tostring
    /// reuses the shared ToLua.op_ToString handler. Each RegVar pairs a getter with a setter, so
    /// all five fields are both readable and writable from Lua.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(LuaFramework.TableViewSection), typeof(LuaFramework.TableView));
        L.RegFunction("SetPostionByIndex", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.SetPostionByIndex));
        L.RegFunction("MoveContentByIndex", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.MoveContentByIndex));
        L.RegFunction("GetLocalPositionByIndex", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.GetLocalPositionByIndex));
        L.RegFunction("__eq", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.op_Equality));
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(ToLua.op_ToString));
        L.RegVar("sectionItem", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.get_sectionItem), new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.set_sectionItem));
        L.RegVar("sectionItemLength", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.get_sectionItemLength), new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.set_sectionItemLength));
        L.RegVar("sItemInteralLength", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.get_sItemInteralLength), new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.set_sItemInteralLength));
        L.RegVar("SectionItemMuti", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.get_SectionItemMuti), new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.set_SectionItemMuti));
        L.RegVar("SetSItemOnClickBack", new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.get_SetSItemOnClickBack), new LuaInterface.LuaCSFunction(LuaFramework_TableViewSectionWrap.set_SetSItemOnClickBack));
        L.EndClass();
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetPostionByIndex(System.IntPtr L)
    {
        try
        {
            // Self counts as the first argument, so a Lua call sec:SetPostionByIndex(3) passes
            // exactly two values.
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)ToLua.CheckObject<LuaFramework.TableViewSection>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetPostionByIndex(arg0);
            return 0;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int MoveContentByIndex(System.IntPtr L)
    {
        try
        {
            // Overloads are chosen by stack size only, with self counted. Two values call
            // MoveContentByIndex(index), three add a bool, four add a second bool, and five add a
            // float. The types of the values are not probed, so a wrong type in the right position
            // raises a Lua error from the check functions instead of trying another overload.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)ToLua.CheckObject<LuaFramework.TableViewSection>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                obj.MoveContentByIndex(arg0);
                return 0;
            }
            else if (count == 3)
            {
                LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)ToLua.CheckObject<LuaFramework.TableViewSection>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
                obj.MoveContentByIndex(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)ToLua.CheckObject<LuaFramework.TableViewSection>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
                bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
                obj.MoveContentByIndex(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5)
            {
                // A Lua call sec:MoveContentByIndex(5, true, false, 0.3) lands here with count 5,
                // and 0.3 is narrowed from double to float.
                LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)ToLua.CheckObject<LuaFramework.TableViewSection>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
                bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
                float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
                obj.MoveContentByIndex(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                // Any other count, such as calling with only self, raises a Lua error naming the
                // method instead of guessing an overload.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.TableViewSection.MoveContentByIndex");
            }
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetLocalPositionByIndex(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)ToLua.CheckObject<LuaFramework.TableViewSection>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            // Vector3 is a struct, so Lua receives a copy of the position; changing it in Lua does
            // not move the item.
            UnityEngine.Vector3 ret = obj.GetLocalPositionByIndex(arg0);
            ToLua.Push(L, ret);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // ToObject does no type check, so either side may be nil or any object; a value that
            // is not a UnityEngine.Object makes the cast throw, and the catch turns that into a
            // Lua error. The comparison then uses UnityEngine.Object's overloaded ==, not plain
            // reference equality.
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch(Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_sectionItem(IntPtr L)
    {
        // o is declared outside the try so the catch can pass it to toluaL_exception. When Lua
        // indexed a nil value, o stays null, the cast yields null, and reading the field throws.
        // The resulting error then carries the nil-value message given below.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            // Pushes the GameObject reference itself, so Lua holds the same object the section
            // uses, not a copy.
            UnityEngine.GameObject ret = obj.sectionItem;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectionItem on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_sectionItemLength(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            int ret = obj.sectionItemLength;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectionItemLength on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_sItemInteralLength(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            // The field is stored as a float but pushed as a Lua double, so a value of 0.1f reads
            // back in Lua as 0.10000000149011612.
            float ret = obj.sItemInteralLength;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sItemInteralLength on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_SectionItemMuti(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            bool ret = obj.SectionItemMuti;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SectionItemMuti on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_SetSItemOnClickBack(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            // Returns the delegate currently stored, so Lua can read back a callback it assigned
            // earlier.
            LuaFramework.Delegates.NotifierGOIntBool ret = obj.SetSItemOnClickBack;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetSItemOnClickBack on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_sectionItem(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            // CheckObject with typeof(GameObject) raises a Lua error for a value of another type
            // before the field is touched.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
            obj.sectionItem = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectionItem on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_sectionItemLength(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            // The value is truncated to int, so assigning 4.9 from Lua stores 4.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.sectionItemLength = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sectionItemLength on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_sItemInteralLength(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.sItemInteralLength = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index sItemInteralLength on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_SectionItemMuti(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            // The value must be a Lua boolean; a number or nil is not accepted as true or false.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SectionItemMuti = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SectionItemMuti on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_SetSItemOnClickBack(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.TableViewSection obj = (LuaFramework.TableViewSection)o;
            // CheckDelegate wraps a Lua function as a NotifierGOIntBool, so C# code that invokes
            // the field calls back into Lua. The assignment replaces any previous callback instead
            // of adding to it.
            LuaFramework.Delegates.NotifierGOIntBool arg0 = (LuaFramework.Delegates.NotifierGOIntBool)ToLua.CheckDelegate<LuaFramework.Delegates.NotifierGOIntBool>(L, 2);
            obj.SetSItemOnClickBack = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetSItemOnClickBack on a nil value");
        }
    }
}
