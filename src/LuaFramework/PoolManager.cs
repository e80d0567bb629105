/*
 * Keeps named pools of GameObjects and type-keyed pools of plain objects. Awake creates a root
 * object that survives scene loads. Each GameObject pool gets a child of that root, named after
 * the pool, which is passed to the pool and destroyed by name when the pool is removed. Get and
 * Return calls are routed by name or by type to their pool, and an unknown GameObject pool name is
 * logged as an error. Pools must be created before Get or Return can reach them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class PoolManager : ManagerBase
    {
        private Transform rootTrans;
        /// <summary>
        /// Keyed by pool name; a name maps to at most one pool, because CreateGOPool returns the
        /// existing pool for a repeated name.
        /// </summary>
        private Dictionary<String, GameObjectPool> gameObjectPools = new Dictionary<string, GameObjectPool>();
        /// <summary>
        /// Keyed by the short type name from typeof(T).Name and holding ObjectPool&lt;T&gt;
        /// instances typed as object.
        /// </summary>
        private Dictionary<String, System.Object> objectPools = new Dictionary<string, object>();

        /// <summary>
        /// The root is created here so CreateGOPool can parent to it, and DontDestroyOnLoad keeps
        /// it and its children across scene loads.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            GameObject go = new GameObject("PoolRoot");
            UnityEngine.Object.DontDestroyOnLoad(go);
            rootTrans = go.transform;
        }

        internal override void Dispose()
        {
            base.Dispose();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        #region ObjectPool

        /// <summary>
        /// 创建对象池
        /// </summary>
        /// <param name="poolName"></param>
        /// <param name="maxSize"></param>
        public GameObjectPool CreateGOPool(String poolName, GameObject prefab, int maxSize = 0, int initSize = 0)
        {
            // A second create with the same name returns the first pool and ignores the new prefab
            // and sizes.
            var gop = GetGOPool(poolName);
            if (gop != null)
            {
                Debug.LogWarning(string.Format("创建GameObjectPool时，GameObjectPool已存在，poolName={0}", poolName));
                return gop;
            }

            var transform = new GameObject(poolName).transform;
            transform.transform.localPosition = Vector3.zero;
            transform.transform.localScale = Vector3.one;
            // Passing false keeps the local position and scale set above instead of the world
            // values.
            transform.SetParent(rootTrans, false);

            gop = new GameObjectPool(poolName, prefab, transform, maxSize, initSize);
            gameObjectPools[poolName] = gop;

            return gop;
        }

        public void RemoveGOPool(GameObjectPool gop)
        {
            if (gop == null)
                return;

            // The pool is disposed before its holder object is destroyed, and the holder is found
            // under the root by the name CreateGOPool gave it.
            gop.Dispose();
            gameObjectPools.Remove(gop.poolName);
            if (rootTrans != null)
            {
                var subTrans = rootTrans.Find(gop.poolName);
                if (subTrans != null)
                    GameObject.Destroy(subTrans.gameObject);
            }
        }

        /// <summary>
        /// Unlike the overload above, this one still removes the map entry and the holder object
        /// when no pool is registered under the name.
        /// </summary>
        public void RemoveGOPool(String poolName)
        {
            var gop = GetGOPool(poolName);
            if (gop != null)
                gop.Dispose();
            gameObjectPools.Remove(poolName);
            if (rootTrans != null)
            {
                var subTrans = rootTrans.Find(poolName);
                if (subTrans != null)
                    GameObject.Destroy(subTrans.gameObject);
            }
        }

        public GameObjectPool GetGOPool(String poolName)
        {
            if (gameObjectPools.ContainsKey(poolName))
                return gameObjectPools[poolName];
            return null;
        }

        /// <summary>
        /// Returns null and logs an error when the pool was never created or has already been
        /// removed.
        /// </summary>
        public GameObject GetGO(String poolName)
        {
            GameObject go = null;
            if (gameObjectPools.ContainsKey(poolName))
            {
                GameObjectPool gop = gameObjectPools[poolName];
                go = gop.Get();
            }
            else
            {
                Debug.LogError("使用Get前未调用CreatePool！");
            }
            return go;
        }

        public void ReturnGO(String poolName, GameObject go)
        {
            if (gameObjectPools.ContainsKey(poolName))
            {
                GameObjectPool gop = gameObjectPools[poolName];
                gop.Return(go);
            }
            else
            {
                Debug.LogError(string.Format("Return时未找到对应的Pool,PoolName出错或者在DestroyPool之后调用Return，poolName={0}", poolName));
            }

        }

        #endregion

        #region 普通对象池

        /// <summary>
        /// Replaces any pool already stored under the same type name, so objects in the old pool
        /// can no longer be reached through this manager.
        /// </summary>
        public ObjectPool<T> CreateObjPool<T>() where T : class, new()
        {
            System.Type type = typeof(T);
            var op = new ObjectPool<T>();
            objectPools[type.Name] = op;
            return op;
        }

        /// <summary>
        /// The as cast yields null when the entry under this name holds a pool for a different type
        /// that has the same short name.
        /// </summary>
        public ObjectPool<T> GetObjPool<T>() where T : class, new()
        {
            System.Type type = typeof(T);
            ObjectPool<T> op = null;
            if (objectPools.ContainsKey(type.Name))
            {
                op = objectPools[type.Name] as ObjectPool<T>;
            }
            return op;
        }

        public T GetObj<T>() where T : class, new()
        {
            var op = GetObjPool<T>();
            if (op != null)
            {
                return op.Get();
            }

            return null;
        }

        /// <summary>
        /// An object returned when no pool is registered for its type is dropped without a log,
        /// unlike ReturnGO.
        /// </summary>
        public void ReturnObj<T>(T obj) where T : class, new()
        {
            var op = GetObjPool<T>();
            if (op != null)
            {
                op.Return(obj);
            }
        }
        #endregion
    }
}
