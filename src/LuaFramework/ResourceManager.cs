/*
 * Owns the two loaders and the state they share: abcMap of loaded bundles with hold counts, acMap
 * of cached assets with reference counts, and dependency lists read from the manifest. Awake adds
 * the synchronous and asynchronous loader components to this GameObject and hands this manager to
 * both. SetBaseUrl must then run so that bundle paths and the manifest exist before any load.
 * Loads add holds, UnloadAssetBundle and UnloadAsset remove them, and a restartable timer unloads
 * every bundle whose hold count is zero. OnDestroy unloads all bundles and stops both loaders.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class ResourceManager : ManagerBase
    {
        /// <summary>
        /// Maps a real bundle name to its loaded bundle. cache counts the holds taken by cacheAB
        /// loads, and entries at zero are unloaded by the timer or by DoUnloadAssetBundle.
        /// </summary>
        internal Dictionary<string, ABCounter> abcMap;
        /// <summary>
        /// Maps a real bundle name, then an asset name, to the cached asset and its count; a
        /// bundle's inner map is dropped once it becomes empty.
        /// </summary>
        internal Dictionary<string, Dictionary<string, AssetCounter>> acMap;

        internal AssetBundleManifest manifest; // manifest由SetBaseUrl赋值
        /// <summary>
        /// Per-bundle cache of the manifest's GetAllDependencies result.
        /// </summary>
        private Dictionary<string, string[]> dependenciesMap;
        /// <summary>
        /// Per-bundle cache of the flattened, duplicate-free list built by the recursive
        /// GetDepthDependencies.
        /// </summary>
        private Dictionary<string, string[]> depthDependenciesMap;
        private string baseUrl;

        private ABLoaderSync abSync;  // Asset Bundle同步加载器
        private ABLoaderAsync abAsync; // Asset Bundle异步加载器

        /// <summary>
        /// Borrowed on the first ClearAssetBundles call and returned in Dispose.
        /// </summary>
        private Timer clearABTimer;

        public string BaseUrl
        {
            get { return baseUrl; }
        }

        /// <summary>
        /// The loader components are added and initialised here so they exist before any load call
        /// reaches them.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            this.abcMap = new Dictionary<string, ABCounter>();
            this.acMap = new Dictionary<string, Dictionary<string, AssetCounter>>();
            this.dependenciesMap = new Dictionary<string, string[]>();
            this.depthDependenciesMap = new Dictionary<string, string[]>();
            this.abSync = this.gameObject.AddComponent<ABLoaderSync>();
            this.abAsync = this.gameObject.AddComponent<ABLoaderAsync>();
            this.abSync.Initialize(this);
            this.abAsync.Initialize(this);
        }

        /// <summary>
        /// Only returns the cleanup timer; bundles and caches are released in OnDestroy.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();

            this.FinalizeClearABTimer();
        }

        /// <summary>
        /// Both loaders' GC methods have empty bodies, so the visible effect of this call is the
        /// optional Dump.
        /// </summary>
        public override void GC()
        {
            base.GC();

            this.abSync.GC();
            this.abAsync.GC();
            this.Dump();
        }

        /// <summary>
        /// Asset counters only drop their references. Bundles are unloaded with Unload(false), so
        /// objects already taken from them stay alive.
        /// </summary>
        protected override void OnDestroy()
        {
            // 释放资源
            if (acMap != null)
            {
                foreach (Dictionary<string, AssetCounter> ac in this.acMap.Values)
                {
                    foreach (AssetCounter a in ac.Values)
                    {
                        a.Dispose();
                    }
                }
                this.acMap = null;
            }

            // 释放AB包
            if (abcMap != null)
            {
                foreach (ABCounter ac in this.abcMap.Values)
                {
                    ac.Dispose();
                }
                this.abcMap = null;
            }

            // 销毁ABLoaderSync
            if (this.abSync != null)
            {
                this.abSync.Dispose();
                this.abSync = null;
            }

            // 销毁ABLoaderAsync
            if (this.abAsync != null)
            {
                this.abAsync.Dispose();
                this.abAsync = null;
            }

            this.manifest = null;
            base.OnDestroy();
        }

        #region 资源管理

        public void SetBaseUrl(string baseUrl)
        {
            // Appends a slash, so a root of "root" gives the manifest bundle path
            // "root/StreamingAssets". That bundle is unloaded with false after the
            // AssetBundleManifest is read, so the manifest object stays usable. Until this runs,
            // dependency lookups warn and return empty lists.
            this.baseUrl = baseUrl + "/";

            string manifestUrl = this.baseUrl + "StreamingAssets";
            AssetBundle streamingAssets = AssetBundle.LoadFromFile(manifestUrl);
            this.manifest = streamingAssets.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            streamingAssets.Unload(false);
        }

        /// <summary>
        /// 使用AB名字的约定
        /// </summary>
        internal string GetABRealName(string abName)
        {
            // Lower-cases the name and adds the .unity3d suffix when it is missing, so "UI/Main"
            // and "ui/main.unity3d" both give "ui/main.unity3d". The public entry points normalise
            // names this way, and the internal methods expect the real name already.
            abName = abName.ToLower();
            if (!abName.EndsWith(".unity3d"))
            {
                abName += ".unity3d";
            }
            return abName;
        }

        string[] GetDependencies(string abRName)
        {
            if (this.manifest == null)
            {
                Debug.LogWarning("Manifest未初始化无法读取依赖关系");
                return new string[0];
            }

            string[] dependencies;
            // The manifest answer is cached per bundle name, so each name queries the manifest
            // only once.
            if (!this.dependenciesMap.TryGetValue(abRName, out dependencies))
            {
                // 根据manifest里提供的信息获取所有的依赖关系
                dependencies = this.manifest.GetAllDependencies(abRName);
                this.dependenciesMap.Add(abRName, dependencies);
            }

            return dependencies;
        }

        internal string[] GetDepthDependencies(string abRName)
        {
            if (this.manifest == null)
            {
                Debug.LogWarning("Manifest未初始化无法读取依赖关系");
                return new string[0];
            }

            string[] dependencies;
            // The recursion runs once per bundle name; later calls hand every caller the same
            // cached array.
            if (!this.depthDependenciesMap.TryGetValue(abRName, out dependencies))
            {
                // 根据manifest里提供的信息获取所有的依赖关系
                List<string> dependenciesList = new List<string>();
                this.GetDepthDependencies(abRName, dependenciesList, abRName);
                dependencies = dependenciesList.ToArray();
                this.depthDependenciesMap.Add(abRName, dependencies);
            }

            return dependencies;
        }

        /// <summary>
        /// Depth-first walk that adds each dependency before its own dependencies, skipping names
        /// already listed and the root passed as exclude; this stops repeats and cycles back to the
        /// root. Example: A depends on B and C, and B depends on C and D. The list becomes B, then
        /// C and C's dependencies, then D, and C is skipped when it is met again under A.
        /// </summary>
        void GetDepthDependencies(string abRName, List<string> dependencies, string exclude)
        {
            string[] deps = this.GetDependencies(abRName);
            for (int i = 0; i < deps.Length; ++i)
            {
                if (dependencies.Contains(deps[i]))
                {
                    continue;
                }
                if ((exclude != null) && (exclude == deps[i]))
                {
                    continue;
                }

                dependencies.Add(deps[i]);
                this.GetDepthDependencies(deps[i], dependencies, exclude);
            }
        }

        private void InitClearABTimer()
        {
            if (this.clearABTimer != null)
            {
                return;
            }

            // Borrows the timer with 10f and 1 and sets OnClearABTimerComplete as its completion
            // handler.
            this.clearABTimer = this.TimerManager.BorrowTimer(10f, 1);
            this.clearABTimer.onTimerComplete = OnClearABTimerComplete;
            this.clearABTimer.Play();
        }

        private void FinalizeClearABTimer()
        {
            if (this.clearABTimer == null)
            {
                return;
            }

            // The handler is cleared before the timer is handed back, so the returned timer no
            // longer calls into this manager.
            this.clearABTimer.onTimerComplete = null;
            this.TimerManager.ReturnTimer(this.clearABTimer);
            this.clearABTimer = null;
        }

        void OnClearABTimerComplete()
        {
            this.DoClearAssetBundles();
        }

        void DoClearAssetBundles()
        {
            // Names are collected first and removed afterwards because a Dictionary cannot be
            // changed while its keys are being enumerated. Every bundle with a count at or below
            // zero is removed, including bundles loaded without cacheAB. Dispose unloads each one
            // with false, and the cached assets in acMap are kept.
            List<string> abClearList = new List<string>();
            foreach (string abName in this.abcMap.Keys)
            {
                if (this.abcMap[abName].cache <= 0)
                {
                    abClearList.Add(abName);
                }
            }

            // 清理未引用的AB包
            for (int i = 0; i < abClearList.Count; ++i)
            {
                this.abcMap[abClearList[i]].Dispose();
                this.abcMap.Remove(abClearList[i]);
            }
        }

        /// <summary>
        /// 当有AB加载的时候触发，用来统计哪些AB已经没用了
        /// </summary>
        internal void ClearAssetBundles()
        {
            // The first call borrows the timer. Every later call restarts it with ResetPlay, even
            // after it has fired, so the manager keeps a single timer.
            if (this.clearABTimer == null)
            {
                this.InitClearABTimer();
            }
            else
            {
                this.clearABTimer.ResetPlay();
            }            
        }

       
        /// <summary>
        /// 卸载资源,卸载是向上依赖卸载
        /// 此处使用卸载Asset Bundle而不是显示的卸载引用用的资源,原因是Asset Bundle使用的内存包括引用的资源加上自身的内存
        /// </summary>
        public void UnloadAssetBundle(string abName, bool unloadAllLoadedObjects = false)
        {
            abName = GetABRealName(abName);
            // Always passes subCache true, so each call takes one hold from the bundle and one
            // from each of its dependencies.
            DoUnloadAssetBundle(abName, unloadAllLoadedObjects, true);
        }

        /// <summary>
        /// Dependencies are decremented before the bundle itself, each bundle of the closure once,
        /// matching the counts added when they were loaded with cacheAB.
        /// </summary>
        private void DoUnloadAssetBundle(string abRName, bool unloadAllLoadedObjects, bool subCache, bool unloadDependencies = true)
        {
            // Dependency names come straight from the manifest's list, and the nested calls pass
            // false so they do not expand again.
            string[] deps = unloadDependencies ? this.GetDependencies(abRName) : new string[0];
            for (int i = 0; i < deps.Length; ++i)
            {
                this.DoUnloadAssetBundle(deps[i], unloadAllLoadedObjects, subCache, false);
            }

            ABCounter abc;
            if (this.abcMap.TryGetValue(abRName, out abc))
            {
                if (subCache)
                {
                    --abc.cache;
                }
                // Example: a bundle with cache 2 drops to 1 and stays loaded. At 1 it drops to 0,
                // is unloaded with the given flag and removed from abcMap at once, without waiting
                // for the timer.
                if (abc.cache <= 0)
                {
                    abc.ab.Unload(unloadAllLoadedObjects);
                    this.abcMap.Remove(abRName);
                }
            }
        }

        /// <summary>
        /// 卸载资源Object，同时consumer引用数-1
        /// </summary>
        /// <param name="abName">包含指定asset的AB包</param>
        /// <param name="assetName">asset名字</param>
        public void UnloadAsset(string abName, string assetName)
        {
            // Only the asset's count changes; the bundle's holds are released separately through
            // UnloadAssetBundle.
            abName = GetABRealName(abName);
            this.RemoveAssetCache(abName, assetName);
        }

        public void UnloadAsset(string abName, string[] assetNames)
        {
            abName = GetABRealName(abName);
            this.RemoveAssetCache(abName, assetNames);
        }

        /// 除非絶对确认包括此asset的AB中有conloader及其依赖consumer的签出，不要调用此方法，否则会造成严重的后果。
        public void UnloadAsset(string abName)
        {
            // Drops every cached asset of the bundle at once, whatever their counts, and leaves
            // the bundle's holds untouched.
            abName = GetABRealName(abName);
            this.RemoveAssetCache(abName);
        }

        /// <summary>
        /// Returns null both for an uncached name and for an entry holding null, and the loaders
        /// treat both as a miss.
        /// </summary>
        internal UnityEngine.Object GetAssetCache(string abRealName, string assetName)
        {
            Dictionary<string, AssetCounter> acDict;
            if (this.acMap.TryGetValue(abRealName, out acDict))
            {
                if (acDict.ContainsKey(assetName))
                {
                    return acDict[assetName].asset;
                }
            }
            return null;
        }

        internal void AddAssetCache(string abRealName, string assetName, UnityEngine.Object assetObj)
        {
            // The first add stores the object with count 1. Later adds for the same names only
            // raise the count and keep the first object, ignoring assetObj.
            Dictionary<string, AssetCounter> acDict;
            if (!acMap.TryGetValue(abRealName, out acDict))
            {
                acDict = new Dictionary<string, AssetCounter>();
                acDict.Add(assetName, new AssetCounter(assetObj, 1));
                acMap.Add(abRealName, acDict);
            }
            else if (acDict.ContainsKey(assetName))
            {
                ++acDict[assetName].cache;
            }
            else
            {
                acDict.Add(assetName, new AssetCounter(assetObj, 1));
            }
        }

        /// <summary>
        /// 资源引用计数-1，当AssetObject的引用数量为0时清理资源；资源被清理后，AssetBundle会被卸载。这个方法是提前释放资源的方法。
        /// </summary>
        private void RemoveAssetCache(string abRealName, string assetName)
        {
            Dictionary<string, AssetCounter> acDict;
            AssetCounter ac;
            // Example: an asset added twice has count 2. The first removal leaves 1 and keeps it
            // cached; the second reaches 0 and removes the entry, and also the bundle's inner map
            // if it is now empty. Unknown names are ignored.
            if (acMap.TryGetValue(abRealName, out acDict) && acDict.TryGetValue(assetName, out ac))
            {
                --ac.cache;
                if (ac.cache <= 0)
                {
                    acDict.Remove(assetName);
                    if (acDict.Count == 0)
                    {
                        acMap.Remove(abRealName);
                    }
                }
            }
        }

        private void RemoveAssetCache(string abRealName, string[] assetName)
        {
            for (int i = 0; i < assetName.Length; ++i)
            {
                this.RemoveAssetCache(abRealName, assetName[i]);
            }
        }

        private void RemoveAssetCache(string abRealName)
        {
            if (acMap.ContainsKey(abRealName))
            {
                acMap.Remove(abRealName);
            }
        }

        public void LoadAB(string abName,bool cacheAB,bool cacheAllAsset)
        {
            // Runs the synchronous loader, so the bundle and its dependencies are loaded before
            // this returns.
            abSync.LoadAB(abName, cacheAB, cacheAllAsset);
        }
        #endregion

        #region 同步接口

        /// <summary>
        /// 从指定的AssetBundle中读取资源。(同步API)
        /// - AB包所在路径必须是Manifest中定义的。
        /// - AB包使用完毕后必须Unload.
        /// </summary>
        /// <param name="instantiate">true:实例化;false:缓存源资源.实例化读取是不会有回调，请留意指定回调是null</param>
        public T[] LoadAsset<T>(string abName, string[] assetNames, bool cacheAB, bool cacheAsset, bool instantiate) where T : UnityEngine.Object
        {
            return abSync.LoadAsset<T>(abName, assetNames, cacheAB, cacheAsset, instantiate);
        }

        public UnityEngine.Object[] LoadAsset(string abName, string[] assetNames, bool cacheAB, bool cacheAsset, bool instantiate)
        {
            return this.LoadAsset<UnityEngine.Object>(abName, assetNames, cacheAB, cacheAsset, instantiate);
        }

        public T LoadAsset<T>(string abName, string assetName, bool cacheAB, bool cacheAsset, bool instantiate) where T : UnityEngine.Object
        {
            return abSync.LoadAsset<T>(abName, assetName, cacheAB, cacheAsset, instantiate);
        }


        public UnityEngine.Object LoadAsset(string abName, string assetName, bool cacheAB, bool cacheAsset, bool instantiate)
        {
            return this.LoadAsset<UnityEngine.Object>(abName, assetName, cacheAB, cacheAsset, instantiate);
        }

        public GameObject[] LoadAssetGO(string abName, string[] assetNames, bool cacheAB, bool cacheAsset, bool instantiate)
        {
            return this.LoadAsset<GameObject>(abName, assetNames, cacheAB, cacheAsset, instantiate);
        }

        public GameObject LoadAssetGO(string abName, string assetName, bool cacheAB, bool cacheAsset, bool instantiate)
        {
            return this.LoadAsset<GameObject>(abName, assetName, cacheAB, cacheAsset, instantiate);
        }

        public GameObject[] LoadAssetGO(string abName, string[] assetNames, bool instantiate)
        {
            // These shorthands pass false for both cacheAB and cacheAsset, so nothing is counted
            // and the bundle can be unloaded by the timed cleanup after the load.
            return LoadAssetGO(abName, assetNames, false, false, instantiate);
        }

        public GameObject LoadAssetGO(string abName, string assetName, bool instantiate)
        {
            return LoadAssetGO(abName, assetName, false, false, instantiate);
        }
        #endregion

        #region 异步接口
        /// <summary>
        /// 从指定的AssetBundle中读取资源。(异步API)
        /// - AB包所在路径必须是Manifest中定义的。
        /// - AB包使用完毕后必须Unload.
        /// </summary>
        public void LoadAssetAsync<T>(string abName, string[] assetNames, bool cacheAB, bool cacheAsset, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction func, LuaTable luaTable) where T : UnityEngine.Object
        {
            // Callbacks may run before this returns when all assets are cached; otherwise they run
            // later from a coroutine on the asynchronous loader.
            abAsync.LoadAsset<T>(abName, assetNames, cacheAB, cacheAsset, instantiate, action, func, luaTable);
        }

        public void LoadAssetAsync(string abName, string[] assetNames, bool cacheAB, bool cacheAsset, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction func, LuaTable luaTable)
        {
            this.LoadAssetAsync<UnityEngine.Object>(abName, assetNames, cacheAB, cacheAsset, instantiate, action, func, luaTable);
        }

        public void LoadAssetAsync<T>(string abName, string assetName, bool cacheAB, bool cacheAsset, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction func, LuaTable luaTable) where T : UnityEngine.Object
        {
            // A single name is wrapped in a one-element array, so the callbacks still receive an
            // array.
            this.LoadAssetAsync<T>(abName, new string[] { assetName }, cacheAB, cacheAsset, instantiate, action, func, luaTable);
        }

        public void LoadAssetAsync(string abName, string assetName, bool cacheAB, bool cacheAsset, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction func, LuaTable luaTable)
        {
            this.LoadAssetAsync<UnityEngine.Object>(abName, assetName, cacheAB, cacheAsset, instantiate, action, func, luaTable);
        }

        public void LoadAssetGOAsync(string abName, string[] assetNames, bool cacheAB, bool cacheAsset, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction func, LuaTable luaTable)
        {
            this.LoadAssetAsync<GameObject>(abName, assetNames, cacheAB, cacheAsset, instantiate, action, func, luaTable);
        }

        public void LoadAssetGOAsync(string abName, string assetName, bool cacheAB, bool cacheAsset, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction func, LuaTable luaTable)
        {
            this.LoadAssetGOAsync(abName, new string[] { assetName }, cacheAB, cacheAsset, instantiate, action, func, luaTable);
        }

        public void LoadAssetGOAsync(string abName, string[] assetNames, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction func, LuaTable luaTable)
        {
            // Like the synchronous shorthands, these pass false for cacheAB and cacheAsset.
            this.LoadAssetGOAsync(abName, assetNames, false, false, instantiate, action, func, luaTable);
        }

        public void LoadAssetGOAsync(string abName, string assetName, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction func, LuaTable luaTable)
        {
            this.LoadAssetGOAsync(abName, new string[] { assetName }, instantiate, action, func, luaTable);
        }
        #endregion

        public void Dump()
        {
            // The listing is built only when Debugger.innerLog is set. It has one line per loaded
            // bundle with its hold count and one line per cached asset with its count. Asset lines
            // show only the asset name, so same-named assets in different bundles look alike.
            if (!Debugger.innerLog)
            {
                return;
            }

            string dump = "ABLoaderAsync.DumpStart:\n";
            if (abcMap != null)
            {
                foreach (string key in abcMap.Keys)
                {
                    dump += string.Format("abc key={0} c={1}", key, abcMap[key].cache) + "\n";
                }
            }
            if (acMap != null)
            {
                foreach (var dict in acMap.Values)
                {
                    foreach (var key in dict.Keys)
                    {
                        dump += string.Format("ac key={0} c={1}", key, dict[key].cache) + "\n";
                    }
                }
            }
            Debugger.LogFormat(dump);
        }
    }
}
