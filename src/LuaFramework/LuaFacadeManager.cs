/*
 * Manager that bridges C# to a Lua-side core object. InitStart fetches that object through the
 * global Lua function getCoreInstance and caches its sendCommand and gc functions. LuaSendCommand
 * and GC forward to them with the object as the self argument. Dispose calls the object's finalize
 * function and releases every Lua reference. If the Lua call returns nothing, the references stay
 * null and forwarding does nothing.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Lua Facade 管理器
    /// </summary>
    public class LuaFacadeManager : ManagerBase
    {
        LuaTable luaCoreInstance;
        LuaFunction luaCore_SendCommand; //LuaFacadeManager invoke commend
        LuaFunction luaCore_GC;

        internal void InitStart()
        {
            // Skipped once the core table is held, so repeated calls reuse it; LuaManager must
            // already be initialized, as Facade.InitLua ensures.
            if (luaCoreInstance == null)
            {
                object[] objs = LuaManager.CallFunction("getCoreInstance");
                if (objs != null && objs.Length > 0)
                {
                    luaCoreInstance = objs[0] as LuaTable;
                    luaCore_SendCommand = luaCoreInstance.GetLuaFunction("sendCommand");
                    luaCore_GC = luaCoreInstance.GetLuaFunction("gc");
                }
            }
        }

        public override void GC()
        {
            base.GC();
            if (luaCore_GC != null)
            {
                // The core table is passed first so the Lua function receives it as self.
                luaCore_GC.Call(luaCoreInstance);
            }
        }


        internal override void Dispose()
        {
            if (luaCoreInstance != null)
            {
                // finalize runs on the Lua side before the table reference is released, and its
                // temporary function reference is disposed right after.
                LuaFunction luaFun = luaCoreInstance.GetLuaFunction("finalize");
                luaFun.Call(luaCoreInstance);
                luaFun.Dispose();
                luaFun = null;
                luaCoreInstance.Dispose();
                luaCoreInstance = null;
            }
            if (luaCore_SendCommand != null)
            {
                luaCore_SendCommand.Dispose();
                luaCore_SendCommand = null;
            }
            if (luaCore_GC != null)
            {
                luaCore_GC.Dispose();
                luaCore_GC = null;
            }
            // base.Dispose sets destroyed, after which Facade.ContainManager reports this manager
            // as gone.
            base.Dispose();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        internal void LuaSendCommand(params object[] args)
        {
            if (luaCore_SendCommand != null)
            {
                // One fixed-arity call per argument count forwards the arguments one by one after
                // the core table, e.g. two args call sendCommand(core, a, b). More than 8 logs an
                // error and sends nothing.
                switch (args.Length)
                {
                    case 0:
                        luaCore_SendCommand.Call(luaCoreInstance);
                        break;
                    case 1:
                        luaCore_SendCommand.Call(luaCoreInstance, args[0]);
                        break;
                    case 2:
                        luaCore_SendCommand.Call(luaCoreInstance, args[0], args[1]);
                        break;
                    case 3:
                        luaCore_SendCommand.Call(luaCoreInstance, args[0], args[1], args[2]);
                        break;
                    case 4:
                        luaCore_SendCommand.Call(luaCoreInstance, args[0], args[1], args[2], args[3]);
                        break;
                    case 5:
                        luaCore_SendCommand.Call(luaCoreInstance, args[0], args[1], args[2], args[3], args[4]);
                        break;
                    case 6:
                        luaCore_SendCommand.Call(luaCoreInstance, args[0], args[1], args[2], args[3], args[4], args[5]);
                        break;
                    case 7:
                        luaCore_SendCommand.Call(luaCoreInstance, args[0], args[1], args[2], args[3], args[4], args[5], args[6]);
                        break;
                    case 8:
                        luaCore_SendCommand.Call(luaCoreInstance, args[0], args[1], args[2], args[3], args[4], args[5], args[6], args[7]);
                        break;
                    default:
                        Debug.LogError("LuaFacadeManager.LuaSendCommand 参数长度超出，Max=8");
                        break;
                }

            }
        }


    }

}
