/*
 * Loads assets from AssetBundles over coroutines and hands them to a C# callback, a Lua function,
 * or both. LoadAsset answers at once when every requested asset is already in the manager's asset
 * cache. Otherwise it queues a Request under the bundle's real name, and only the first request
 * for a name starts OnLoadAsset. OnLoadAsset waits on DownloadAB, which loads dependencies first
 * and registers each bundle in the manager's abcMap, then serves every queued request in order and
 * removes the queue. Initialize must run before LoadAsset.
 */
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    // AssetBundle异步加载器
    public class ABLoaderAsync : MonoBehaviour
    {
        private ResourceManager mgr;
        /// <summary>
        /// Queued requests per real bundle name. A key being present marks a running OnLoadAsset
        /// for that bundle, and the key is removed when that coroutine ends, whether it succeeded
        /// or failed.
        /// </summary>
        private Dictionary<string, List<Request>> requestMap;

        /// <summary>
        /// One caller's load: target type, asset names, cache and instantiate flags, and callbacks.
        /// Dispose releases only the Lua function and table; OnLoadAsset nulls the C# delegate
        /// itself after calling it.
        /// </summary>
        class Request
        {
            public Type assetType;
            public string[] assetNames;
            public LuaFunction luaFunc;
            public LuaTable luaTable;
            public Action<UnityEngine.Object[]> sharpFunc;
            public bool cacheAB;
            public bool cacheAsset;
            public bool instantiate;

            public void Dispose()
            {
                if (luaFunc != null)
                {
                    luaFunc.Dispose();
                    luaFunc = null;
                }

                if (luaTable != null)
                {
                    luaTable.Dispose();
                    luaTable = null;
                }
            }
        }

        /// <summary>
        /// requestMap is created here, so this must run before any load; ResourceManager.Awake
        /// calls it right after adding this component.
        /// </summary>
        internal void Initialize(ResourceManager mgr)
        {
            this.mgr = mgr;
            this.requestMap = new Dictionary<string, List<Request>>();
        }

        internal void GC()
        {
        }

        /// <summary>
        /// Stops every coroutine started on this component, so requests still queued get no
        /// callback.
        /// </summary>
        public void Dispose()
        {
            this.StopAllCoroutines();
        }

        /// <summary>
        /// Normalises the bundle name first so the cache keys and requestMap keys match the
        /// manifest names. Callbacks run before this method returns when all assets are cached;
        /// otherwise they run later from OnLoadAsset.
        /// </summary>
        public void LoadAsset<T>(string abName, string[] assetNames, bool cacheAB, bool cacheAsset, bool instantiate, Action<UnityEngine.Object[]> action, LuaFunction luaFun, LuaTable luaTable) where T : UnityEngine.Object
        {
            abName = mgr.GetABRealName(abName);

            int assetCount = assetNames.Length;
            UnityEngine.Object[] assets = new UnityEngine.Object[assetCount];
            int i = 0;
            // All-or-nothing cache probe: i stops at the first missing or wrongly typed asset.
            // With names [a, b, c] and b missing, i ends at 1 and the whole request takes the
            // bundle path.
            for (; i < assetCount; ++i)
            {
                var asset = mgr.GetAssetCache(abName, assetNames[i]);
                if (asset == null || !(asset is T))
                {
                    // 只要有缺失，直接跳出当前循环加载
                    break;
                }
                assets[i] = asset;
            }
            if (i == assetCount) // 所有数据都已缓存可以直接返回
            {
                // On a cache hit each asset's count still rises by one when cacheAsset is set, so
                // every such call needs its own UnloadAsset to bring the count back.
                if (cacheAsset)
                {
                    for (i = 0; i < assetCount; ++i)
                    {
                        mgr.AddAssetCache(abName, assetNames[i], assets[i]);
                    }
                }
                // The copies replace the originals only in this array; the cache keeps the
                // originals.
                if (instantiate)
                {
                    for (i = 0; i < assetCount; ++i)
                    {
                        assets[i] = UnityEngine.Object.Instantiate(assets[i]) as T;
                    }
                }
                if (action != null)
                {
                    action.Invoke(assets);
                }
                if (luaFun != null)
                {
                    if (luaTable != null)
                    {
                        luaFun.Call(luaTable, assets);
                    }
                    else
                    {
                        luaFun.Call(assets);
                    }
                    // The Lua function is disposed after its single call. cacheAB counts nothing
                    // on this path because no bundle is touched.
                    luaFun.Dispose();
                }
                return;
            }

            // 有未缓存的数据时需要加载
            Request request = new Request();
            // From here on the Lua function and table belong to the request, and Request.Dispose
            // releases them either after the callback or on failure.
            request.assetType = typeof(T);
            request.assetNames = assetNames;
            request.cacheAB = cacheAB;
            request.cacheAsset = cacheAsset;
            request.instantiate = instantiate;
            request.luaFunc = luaFun;
            request.luaTable = luaTable;
            request.sharpFunc = action;

            List<Request> requestList = null;
            // Only the first request for a bundle starts a coroutine; later ones join its list and
            // are served by that run, each with its own asset type and cacheAB.
            if (!requestMap.TryGetValue(abName, out requestList))
            {
                requestList = new List<Request>();
                requestList.Add(request);
                requestMap.Add(abName, requestList);
                // The coroutine gets the first request's cacheAB, and DownloadAB applies it to the
                // bundle and to every dependency.
                this.StartCoroutine(this.OnLoadAsset<T>(abName, cacheAB));
            }
            else
            {
                requestList.Add(request);
            }
        }

        /// <summary>
        /// Runs once per bundle while its queue exists. If the bundle is still absent from abcMap
        /// after DownloadAB, every queued request is disposed and none of their callbacks is
        /// called.
        /// </summary>
        IEnumerator OnLoadAsset<T>(string abRName, bool cacheAB) where T : UnityEngine.Object
        {
            // Wrapping the call in StartCoroutine makes this wait until the bundle and its
            // dependencies have loaded or failed.
            yield return this.StartCoroutine(this.DownloadAB(abRName, cacheAB));

            // 下载完毕
            ABCounter abc;
            if (!mgr.abcMap.TryGetValue(abRName, out abc))
            {
                List<Request> failedList;
                if (requestMap.TryGetValue(abRName, out failedList))
                {
                    foreach (var r in failedList)
                    {
                        r.Dispose();
                    }
                }
                requestMap.Remove(abRName);
                yield break;
            }
            List<Request> requestList = null;
            if (!requestMap.TryGetValue(abRName, out requestList))
            {
                requestMap.Remove(abRName);
                yield break;
            }

            // requestList.Count is read on every pass, so requests that join while this loop is
            // yielding are also served before the key is removed.
            for (int i = 0; i < requestList.Count; ++i)
            {
                // A request that joined this load counts its own hold on the bundle.
                if (i > 0 && requestList[i].cacheAB)
                {
                    // Yielding the enumerator runs DownloadAB nested. The bundle is already
                    // registered, so this mainly adds one hold to it and to each dependency.
                    yield return this.DownloadAB(abRName, true);
                }
                string[] assetNames = requestList[i].assetNames;
                var assets = new UnityEngine.Object[assetNames.Length];
                for (int j = 0; j < assetNames.Length; ++j)
                {
                    string assetName = assetNames[j];

                    // 再次确认缓存是否已加载到资源(其他与此资源相关的协程可能已完成加载)
                    var asset = mgr.GetAssetCache(abRName, assetName);
                    // A cached object that is not an instance of this request's type counts as
                    // missing and is loaded again with that type.
                    if (asset == null || !requestList[i].assetType.IsInstanceOfType(asset))
                    {
                        // 从bundle中加载资源
                        AssetBundleRequest request = abc.ab.LoadAssetAsync(assetName, requestList[i].assetType);
                        yield return request;
                        asset = request.asset;
                    }

                    // With cacheAsset the counter rises once per name, even when the asset came
                    // from the cache.
                    if (requestList[i].cacheAsset)
                    {
                        mgr.AddAssetCache(abRName, assetName, asset);
                    }
                    if (requestList[i].instantiate)
                    {
                        // The result of Instantiate is not cast here, so the callbacks receive
                        // plain Object arrays whatever T was.
                        assets[j] = UnityEngine.Object.Instantiate(asset);
                    }
                    else
                    {
                        assets[j] = asset;
                    }
                }

                if (requestList[i].sharpFunc != null)
                {
                    requestList[i].sharpFunc(assets);
                    requestList[i].sharpFunc = null;
                }
                if (requestList[i].luaFunc != null)
                {
                    if (requestList[i].luaTable != null)
                    {
                        requestList[i].luaFunc.Call(requestList[i].luaTable, assets);
                    }
                    else
                    {
                        requestList[i].luaFunc.Call(assets);
                    }
                    requestList[i].luaFunc.Dispose();
                    requestList[i].luaFunc = null;
                }
                // Releases the Lua table. The function was already disposed and nulled above, so
                // it is not disposed twice.
                requestList[i].Dispose();
            }
            // Removing the key lets the next LoadAsset for this bundle start a new coroutine. The
            // cleanup timer is then restarted so that bundles left with no holds are unloaded
            // later.
            requestMap.Remove(abRName);

            // 清理无任何引用的AssetBundle
            mgr.ClearAssetBundles();
        }

        /// <summary>
        /// Loads a bundle after its flattened dependency list. The dependency calls pass
        /// downloadDependencies false because GetDepthDependencies already includes indirect
        /// dependencies. cacheAB adds one hold to each bundle visited, whether it is loaded now or
        /// was loaded earlier.
        /// </summary>
        IEnumerator DownloadAB(string abRName, bool cacheAB, bool downloadDependencies = true)
        {
            // 优先下载依赖
            if (downloadDependencies)
            {
                string[] dependencies = mgr.GetDepthDependencies(abRName);
                for (int d = 0; d < dependencies.Length; ++d)
                {
                    // Dependencies load one after another, and each is awaited before the next
                    // starts.
                    yield return this.DownloadAB(dependencies[d], cacheAB, false);
                }
            }

            // 再次确认所需的AssetBundle没有被加载过(其他与此AB相关的协程可能已完成了加载)
            ABCounter abc;
            // Another coroutine may have added this bundle while this one was waiting, so the map
            // is checked after the dependencies' yields and again after this bundle's own load.
            if (!mgr.abcMap.TryGetValue(abRName, out abc))
            {
                // AB包的加载使用Manifest里的路径
                AssetBundleCreateRequest abcr = AssetBundle.LoadFromFileAsync(mgr.BaseUrl + abRName);
                yield return abcr;
                AssetBundle ab = abcr.assetBundle;
                // A null bundle is still accepted when another coroutine registered the same name
                // during the yield. Only when the name is still absent is the error logged, and
                // abc is then left null.
                if (ab != null)
                {
                    abc = new ABCounter(ab);
                    mgr.abcMap.Add(abRName, abc);
                }
                else if (!mgr.abcMap.TryGetValue(abRName, out abc))
                {
                    Debug.LogError(string.Format("异步加载AssetBundle错误,abRealName={0} url={1}", abRName, mgr.BaseUrl + abRName));
                }
            }

            // 增加缓存引用计数
            if (cacheAB && abc != null)
            {
                // No hold is added when loading failed; OnLoadAsset detects that case through the
                // missing abcMap entry.
                ++abc.cache;
            }
        }
    }
}
