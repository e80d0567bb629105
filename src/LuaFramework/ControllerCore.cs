/*
 * Keeps controller components on one persistent ControllerRoot object and runs commands on them by
 * name. A name that is not yet cached is resolved with Type.GetType, so it must be a name that
 * call can find, such as the namespace-qualified name of a type in this assembly. The created
 * controller is kept for later calls only when its cache flag is true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class ControllerCore : IDisposable
    {
        GameObject controllerRoot;
        Dictionary<string, ControllerBase> controllers;

        internal ControllerCore()
        {
            controllerRoot = new GameObject("ControllerRoot");
            // Keeps the root and every controller component on it alive across scene loads.
            UnityEngine.Object.DontDestroyOnLoad(controllerRoot);
            controllers = new Dictionary<string, ControllerBase>();
        }

        public void Dispose()
        {
            GameObject.Destroy(controllerRoot);
            controllers = null;
        }

        public ControllerBase GetController(string controllerName)
        {
            if (controllers.ContainsKey(controllerName))
            {
                return controllers[controllerName];
            }
            return null;
        }

        public T GetController<T>(string controllerName) where T : ControllerBase
        {
            if (controllers.ContainsKey(controllerName))
            {
                return controllers[controllerName] as T;
            }
            return default(T);
        }

        public void RemoveController(string controllerName)
        {
            if (controllers.ContainsKey(controllerName))
            {
                ControllerBase controller = controllers[controllerName];
                // Destroys only the component; ControllerRoot itself stays.
                GameObject.Destroy(controller);
                controllers.Remove(controllerName);
            }
        }

        public object ExecuteCommand(string ctrlName, int cmdId, params object[] cmdArgs)
        {
            if (controllers.ContainsKey(ctrlName))
            {
                return controllers[ctrlName].ExecuteCommand(cmdId, cmdArgs);
            }
            else
            {
                // AddComponent runs the controller's Awake before returning, so cache can be set
                // there; an uncached controller still stays on the root, and each later call with
                // that name adds another one.
                ControllerBase controller = controllerRoot.AddComponent(Type.GetType(ctrlName)) as ControllerBase;
                if (controller.cache)
                {
                    controllers.Add(ctrlName, controller);
                }
                return controller.ExecuteCommand(cmdId, cmdArgs);
            }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        internal void GC()
        {

        }
    }

}
