/*
 * Loads assets from AssetBundles synchronously on the calling frame. Each LoadAsset overload first
 * tries the manager's asset cache and returns without touching any bundle on a full hit. On a
 * miss, DownloadAB loads the bundle's dependencies and then the bundle, registers them in the
 * manager's abcMap and returns the bundle's ABCounter. After reading from a bundle, the LoadAsset
 * overloads restart the manager's cleanup timer, so a bundle loaded without cacheAB holds is
 * unloaded later. Initialize must run first to set the manager.
 */
using System;
using System.IO;
using UnityEngine;

namespace LuaFramework
{
    public class ABLoaderSync : MonoBehaviour
    {
        private ResourceManager mgr;

        public void Initialize(ResourceManager mgr)
        {
            this.mgr = mgr;
        }

        internal void GC()
        {
        }

        public void Dispose()
        {
            this.StopAllCoroutines();
        }

        /// <summary>
        /// Returns null when the bundle file is missing or fails to load, and the bundle read gives
        /// null for an asset the bundle does not contain.
        /// </summary>
        public T LoadAsset<T>(string abName, string assetName, bool cacheAB, bool cacheAsset, bool instantiate) where T : UnityEngine.Object
        {
            abName = mgr.GetABRealName(abName);

            T asset = mgr.GetAssetCache(abName, assetName) as T;
            if (asset != null)
            {
                // A cache hit with cacheAsset still adds one to the asset's count, so each such
                // call needs its own UnloadAsset.
                if (cacheAsset)
                {
                    mgr.AddAssetCache(abName, assetName, asset);
                }
                if (instantiate)
                {
                    asset = UnityEngine.Object.Instantiate(asset) as T;
                }
                return asset;
            }

            ABCounter abc;       
            abc = DownloadAB(abName, cacheAB);

            // 加载AB包获取数据
            if (abc == null)
                return null;

            asset = abc.ab.LoadAsset<T>(assetName);

            // 缓存资源
            if (cacheAsset)
            {
                mgr.AddAssetCache(abName, assetName, asset);
            }
            if (instantiate)
            {
                asset = UnityEngine.Object.Instantiate(asset) as T;
            }

            // 清理无任何引用的AssetBundle
            mgr.ClearAssetBundles();

            return asset;
        }

        public T[] LoadAsset<T>(string abName, string[] assetNames, bool cacheAB, bool cacheAsset, bool instantiate) where T : UnityEngine.Object
        {
            abName = mgr.GetABRealName(abName);

            T[] assets = new T[assetNames.Length];
            int assetCount = assetNames.Length;
            int i = 0;
            // Cache probing is all-or-nothing: if any name is missing or of another type, every
            // name is read from the bundle again. With three names and the second one missing, i
            // stops at 1 and all three are loaded.
            for (; i < assetCount; ++i)
            {
                UnityEngine.Object asset = mgr.GetAssetCache(abName, assetNames[i]);
                if (asset == null || !(asset is T))
                {
                    // 只要有缺失，直接跳出当前循环加载
                    break;
                }
                assets[i] = asset as T;
            }
            if (i == assetCount) // 所有数据都已缓存可以直接返回
            {
                if (cacheAsset)
                {
                    for (i = 0; i < assetCount; ++i)
                    {
                        mgr.AddAssetCache(abName, assetNames[i], assets[i]);
                    }
                }
                if (instantiate)
                {
                    for (i = 0; i < assets.Length; ++i)
                    {
                        assets[i] = UnityEngine.Object.Instantiate(assets[i]) as T;
                    }
                }
                return assets;
            }

            ABCounter abc;
            // 加载AB包
          
            abc = DownloadAB(abName, cacheAB);
            if (abc == null)
                return null;

            // Every name is read from the bundle, including the ones the probe had found, so
            // cacheAsset raises each of their counts by one here too.
            for (i = 0; i < assetCount; ++i)
            {
                assets[i] = abc.ab.LoadAsset<T>(assetNames[i]);
            }

            // 缓存资源
            if (cacheAsset)
            {
                for (i = 0; i < assetCount; ++i)
                {
                    mgr.AddAssetCache(abName, assetNames[i], assets[i]);
                }
            }

            // 实例化
            if (instantiate)
            {
                for (i = 0; i < assets.Length; ++i)
                {
                    assets[i] = UnityEngine.Object.Instantiate(assets[i]) as T;
                }
            }

            // 清理无任何引用的AssetBundle
            mgr.ClearAssetBundles();

            return assets;
        }

        /// <summary>
        /// Loads the bundle and, when cacheAllAsset is set, adds every asset it contains to the
        /// cache. Unlike LoadAsset, it does not restart the cleanup timer. When cacheAllAsset is
        /// false, the bundle is only loaded and counted.
        /// </summary>
        internal void LoadAB(string abName,bool cacheAB, bool cacheAllAsset)
        {
            abName = mgr.GetABRealName(abName);

            UnityEngine.Object[] objs = null;

            ABCounter abc;
           
            abc = DownloadAB(abName, cacheAB);
            if (abc == null)
                return;
            // 加载AB包获取数据   
            if (cacheAllAsset)
            {
                objs = abc.ab.LoadAllAssets();
            }

            // 缓存资源
            if (objs != null &&objs.Length>0)
            {
                for (int i = 0; i < objs.Length; ++i)
                {
                    // Assets are keyed by object name, so a second asset with the same name only
                    // raises the count of the first entry.
                    mgr.AddAssetCache(abName, objs[i].name, objs[i]);
                }
            }
        }

        /// <summary>
        /// 下载并管理Information&AssetBundle
        /// </summary>
        ABCounter DownloadAB(string abRName, bool cacheAB, bool downloadDependencies = true)
        {
            // 优先加载依赖
            if (downloadDependencies)
            {
                // Each dependency on the flattened list is loaded with downloadDependencies false.
                // A dependency that fails is logged and skipped, and the requested bundle still
                // loads.
                string[] dependencies = mgr.GetDepthDependencies(abRName);
                for (int d = 0; d < dependencies.Length; ++d)
                {
                    this.DownloadAB(dependencies[d], cacheAB, false);
                }
            }

            // 首先检查请求的AssetBundle是否已被索引（依赖时发生）
            ABCounter abc;
            // A bundle already in abcMap, loaded by either loader, is reused instead of being
            // loaded twice.
            if (!mgr.abcMap.TryGetValue(abRName, out abc))
            {
                // AB包的加载使用Manifest里的路径         
                string abFullPath = mgr.BaseUrl + abRName;
                // The existence check returns null before LoadFromFile, so a wrong name gives one
                // logged error and a null result to the caller.
                if (!File.Exists(abFullPath))
                {
                    Debug.LogError(string.Format("同步加载AssetBundle时文件不存在,abRealName={0}", abRName));
                    return null;
                }
                AssetBundle ab = AssetBundle.LoadFromFile(abFullPath);
                if (ab != null)
                {
                    abc = new ABCounter(ab);
                    mgr.abcMap.Add(abRName, abc);
                }
                else
                {
                    Debug.LogError(string.Format("同步加载AssetBundle错误,abRealName={0}", abRName));
                    return null;
                }
            }
            // 增加缓存引用计数
            if (cacheAB)
            {
                // Each call with cacheAB adds one hold to this bundle and, through the dependency
                // calls, to each dependency; DoUnloadAssetBundle takes them away again.
                ++abc.cache;
            }
            return abc;
        }
    }
}
