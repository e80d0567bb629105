/*
 * Creates data proxy components by type name on a persistent ProxyRoot object and hands them out.
 * A name is resolved with Type.GetType and added as a component. The proxy is kept for later
 * lookups only when its cache flag is true by the time AddComponent returns. Dispose destroys the
 * root, which takes every proxy component with it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{
    /// <summary>
    /// 数据管理器
    /// </summary>
    public class ProxyCore : IDisposable
    {
        GameObject proxyRoot;
        Dictionary<string, ProxyBase> proxys;

        internal ProxyCore()
        {
            proxyRoot = new GameObject("ProxyRoot");
            UnityEngine.Object.DontDestroyOnLoad(proxyRoot);
            proxys = new Dictionary<string, ProxyBase>();
        }

        public void Dispose()
        {
            GameObject.Destroy(proxyRoot);
            proxys = null;
        }

        /// <summary>
        /// 移除数据代理类
        /// </summary>
        /// <param name="proxyName"></param>
        public void RemoveProxy(string proxyName)
        {
            if (proxys.ContainsKey(proxyName))
            {
                ProxyBase proxy = proxys[proxyName];
                // Destroys only the component; ProxyRoot itself stays.
                GameObject.Destroy(proxy);
                proxys.Remove(proxyName);
            }
        }

        /// <summary>
        /// 获取数据代理类
        /// </summary>
        /// <param name="proxyName"></param>
        /// <returns></returns>
        public ProxyBase GetProxy(string proxyName)
        {
            if (proxys.ContainsKey(proxyName))
            {
                return proxys[proxyName];
            }
            else
            {
                // An uncached proxy is returned but not stored, so each call for that name adds
                // another component to ProxyRoot.
                ProxyBase proxy = proxyRoot.AddComponent(Type.GetType(proxyName)) as ProxyBase;
                if (proxy.cache)
                {
                    proxys.Add(proxyName, proxy);
                }
                return proxy;
            }
        }

        public T GetProxy<T>(string proxyName) where T : ProxyBase
        {
            if (proxys.ContainsKey(proxyName))
            {
                // A cached entry of another type comes back as null.
                return proxys[proxyName] as T;
            }
            else
            {
                T proxy = proxyRoot.AddComponent(Type.GetType(proxyName)) as T;
                if (proxy.cache)
                {
                    proxys.Add(proxyName, proxy);
                }
                return proxy;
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
