/*
 * Process-wide singleton hub that owns the notification, proxy, controller and view cores plus a
 * name-keyed set of manager components on a persistent FacadeRoot object. Instance builds
 * everything on first access, and the constructor needs scene objects named Canvas and ViewCamera
 * already present, the latter with a Camera. Other code reaches managers by the string names
 * registered here. Dispose tears things down in a fixed order so the Lua cleanup and the final
 * notification still find live cores.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class Facade : IDisposable
    {
        static Facade _instance;

        GameObject facadeRoot;
        /// <summary>
        /// Manager components on facadeRoot keyed by registration name; Dispose sets this to null.
        /// </summary>
        Dictionary<string, ManagerBase> managers;

        public NotificationCore notificationCore;
        public ProxyCore proxyCore;
        public ControllerCore controllerCore;
        public ViewCore viewCore;

        protected Facade()
        {
            facadeRoot = new GameObject("FacadeRoot");
            UnityEngine.Object.DontDestroyOnLoad(facadeRoot);

            notificationCore = new NotificationCore();
            proxyCore = new ProxyCore();
            controllerCore = new ControllerCore();
            // GameObject.Find returns null for a missing object, so construction throws unless
            // both objects exist in the loaded scene.
            viewCore = new ViewCore(GameObject.Find("Canvas").transform, GameObject.Find("ViewCamera").GetComponent<Camera>());

            managers = new Dictionary<string, ManagerBase>();
            // These names are the lookup keys used elsewhere; the timer is registered as
            // "TimeManager".
            this.AddManager<LuaManager>("LuaManager");
            this.AddManager<LuaFacadeManager>("LuaFacadeManager");
            this.AddManager<SoundManager>("SoundManager");
            this.AddManager<TimerManager>("TimeManager");
            this.AddManager<ResourceManager>("ResourceManager");
            this.AddManager<ThreadManager>("ThreadManager");
            this.AddManager<PoolManager>("PoolManager");
        }

        public static Facade Instance
        {
            get
            {
                if (_instance == null) _instance = new Facade();
                return _instance;
            }
        }
        public static void DisposeInstance()
        {
            if (hasInstance)
            {
                _instance.Dispose();
                _instance = null;
            }
        }
        /// <summary>
        /// False when never created or after Dispose, since destroyed turns true once
        /// controllerCore is cleared.
        /// </summary>
        public static bool hasInstance
        { get { return _instance != null && !_instance.destroyed; } }

        public bool destroyed
        {
            get { return controllerCore == null; }
        }

        public void Dispose()
        {
            // Disposed first, so its Lua finalize call runs while LuaManager and the cores are
            // still alive.
            ManagerBase facadeMgr = this.GetManager("LuaFacadeManager");
            facadeMgr.Dispose();

            // Posted before notificationCore is disposed so observers can still react to the
            // shutdown.
            PostNotification("Facade.Dispose");

            notificationCore.Dispose();
            notificationCore = null;

            proxyCore.Dispose();
            proxyCore = null;

            controllerCore.Dispose();
            controllerCore = null;

            viewCore.Dispose();
            viewCore = null;

            ManagerBase luaMgr = this.GetManager("LuaManager");
            luaMgr.Dispose();
            ManagerBase soundMgr = this.GetManager("SoundManager");
            soundMgr.Dispose();
            ManagerBase timerMgr = this.GetManager("TimeManager");
            timerMgr.Dispose();
            ManagerBase resMgr = this.GetManager("ResourceManager");
            resMgr.Dispose();
            ManagerBase threadMgr = this.GetManager("ThreadManager");
            threadMgr.Dispose();
            ManagerBase poolMgr = this.GetManager("PoolManager");
            poolMgr.Dispose();

            // After each manager's own Dispose, the components themselves are destroyed.
            foreach (ManagerBase mgr in managers.Values)
            {
                if (mgr != null)
                {
                    UnityEngine.Object.Destroy(mgr);
                }
            }
            managers = null;
            GameObject.Destroy(facadeRoot);
            facadeRoot = null;
        }

        /// <summary>
        /// Lets each core and manager release what it holds, then asks Unity to unload assets that
        /// nothing references.
        /// </summary>
        public void GC()
        {
            notificationCore.GC();
            proxyCore.GC();
            controllerCore.GC();
            viewCore.GC();
            foreach (ManagerBase mgr in managers.Values)
            {
                mgr.GC();
            }
            Resources.UnloadUnusedAssets();
        }

        #region LUA管理
        internal void InitLua(string baseUrl)
        {
            // Lua运行环境
            LuaManager luaMgr = this.GetManager<LuaManager>("LuaManager");
            // LuaManager must start first, because LuaFacadeManager.InitStart asks it for the Lua
            // core table.
            luaMgr.InitStart(baseUrl);

            // LuaFacade
            LuaFacadeManager lfMgr = this.AddManager<LuaFacadeManager>("LuaFacadeManager");
            // lfMgr is the instance the constructor already registered, since AddManager returns
            // an existing entry instead of adding a second component.
            lfMgr.InitStart();
        }
        #endregion

        public GameObject CreateChild(string name)
        {
            GameObject go = new GameObject(name);
            // Parenting under FacadeRoot keeps the new object across scene loads along with the
            // root.
            go.transform.SetParent(facadeRoot.transform, false);
            go.ToLocalDefault();
            return go;
        }

        #region 控制器
        public object SendCommand(string controllerName, int cmdId, params object[] cmdArgs)
        {
            return controllerCore.ExecuteCommand(controllerName, cmdId, cmdArgs);
        }

        public void RemoveController(string controllerName)
        {
            controllerCore.RemoveController(controllerName);
        }
        #endregion

        #region 消息管理
        public void PostNotification(string notificationName, params object[] args)
        {
            notificationCore.PostNotification(notificationName, args);
        }

        public void AddObserver(string notificationName, Delegates.NotifierParamsObject func)
        {
            notificationCore.AddObserver(notificationName, func);
        }

        public void RemoveObserver(string notificationName, Delegates.NotifierParamsObject func)
        {
            notificationCore.RemoveObserver(notificationName, func);
        }
        #endregion

        #region 管理器
        public T AddManager<T>(string managerName) where T : ManagerBase
        {
            ManagerBase manager = null;
            managers.TryGetValue(managerName, out manager);
            // An existing entry is returned cast to T, which gives null if it is of another type;
            // nothing new is added.
            if (manager != null)
                return manager as T;
            // 挂载类
            T child = facadeRoot.AddComponent<T>();
            managers.Add(managerName, child);
            return child;
        }
        public bool ContainManager(string managerName)
        {
            // False after Dispose, when managers is null, or once the manager's destroyed flag is
            // set.
            return managers != null && managers.ContainsKey(managerName) && !managers[managerName].destroyed;
        }
        public T GetManager<T>(string managerName) where T : ManagerBase
        {
            if (!managers.ContainsKey(managerName))
            {
                return null;
            }
            ManagerBase manager = null;
            managers.TryGetValue(managerName, out manager);
            return manager as T;
        }
        public ManagerBase GetManager(string managerName)
        {
            ManagerBase manager = null;
            managers.TryGetValue(managerName, out manager);
            return manager;
        }

        /// <summary>
        /// 移除管理器
        /// </summary>
        /// <param name="managerName"></param>
        public void RemoveManager(string managerName)
        {
            if (!managers.ContainsKey(managerName))
            {
                return;
            }
            ManagerBase manager = null;
            managers.TryGetValue(managerName, out manager);
            if (manager != null)
            {
                // The manager's own cleanup runs before its component is destroyed and its name is
                // freed for AddManager.
                manager.Dispose();
                GameObject.Destroy(manager);
            }
            managers.Remove(managerName);
        }
        #endregion
    }
}
