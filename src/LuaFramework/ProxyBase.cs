/*
 * Base for data proxies that ProxyCore creates by type name; the cache flag decides whether
 * ProxyCore keeps and reuses an instance, and notifications go through the Facade with the body as
 * the single argument.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    public class ProxyBase : BaseMono
    {
        [NonSerialized]
        public bool cache;

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// 发送通知
        /// </summary>
        /// <param name="notificationName"></param>
        /// <param name="notificationBody"></param>
        public void PostNotification(string notificationName, object notificationBody)
        {
            facade.PostNotification(notificationName, notificationBody);
        }
    }
}
