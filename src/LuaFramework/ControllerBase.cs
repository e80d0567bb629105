/*
 * Base class for command controllers that ControllerCore creates on demand and runs by name. Every
 * helper forwards to the Facade singleton: notifications to its NotificationCore, commands to
 * ControllerCore, proxies to ProxyCore and views to ViewCore.
 */
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace LuaFramework
{
    public class ControllerBase : BaseMono
    {
        /// <summary>
        /// Read by ControllerCore right after AddComponent returns: when true the instance is kept
        /// and reused for that name, otherwise every command adds a fresh component. Set it in
        /// Awake or in a field initializer so it is in place by then.
        /// </summary>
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
        /// 执行命令
        /// </summary>
        /// <param name="cmdId"></param>
        /// <param name="cmdArgs"></param>
        /// <returns></returns>
        public virtual object ExecuteCommand(int cmdId, params object[] cmdArgs)
        {
            // The default handles nothing and returns null; subclasses override this to act on
            // cmdId, and its return value is what Facade.SendCommand hands back.
            return null;
        }

        /// <summary>
        /// 发送通知
        /// </summary>
        /// <param name="notificationName"></param>
        /// <param name="args"></param>
        public void PostNotification(string notificationName, params object[] args)
        {
            facade.PostNotification(notificationName, args);
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <param name="controllerName"></param>
        /// <param name="cmdId"></param>
        /// <param name="cmdBody"></param>
        public void SendCommand(string controllerName, int cmdId = 0, object cmdBody = null)
        {
            // cmdBody is wrapped in a one-element array, so the target controller's ExecuteCommand
            // always sees cmdArgs of length 1, holding null when no body is passed.
            facade.SendCommand(controllerName, (int)cmdId, new object[] { cmdBody });
        }

        /// <summary>
        /// 获取代理.
        /// </summary>
        public T GetProxy<T>(string proxyName) where T : ProxyBase
        {
            // ProxyCore creates the proxy component on first request when it is not cached, so
            // this call may add a component.
            return facade.proxyCore.GetProxy<T>(proxyName);
        }

        /// <summary>
        /// 获取视图.
        /// </summary>
        public T GetView<T>(string viewName) where T : ViewBase
        {
            return facade.viewCore.GetActiveView<T>(viewName);
        }

        /// <summary>
        /// 显示视图.
        /// </summary>
        public void ShowView(string viewName)
        {
            facade.viewCore.ShowView(viewName, new object[0]);
        }

        /// <summary>
        /// 隐藏视图.
        /// </summary>
        public void HideView(string viewName)
        {
            facade.viewCore.HideView(viewName);
        }

        /// <summary>
        /// 返回上一场景
        /// </summary>
        public void GoBackScene()
        {
            facade.viewCore.GoBackScene();
        }

        /// <summary>
        /// 添加观察者
        /// </summary>
        /// <param name="notificationName"></param>
        /// <param name="func"></param>
        public void AddObserver(string notificationName, Delegates.NotifierParamsObject func)
        {
            facade.notificationCore.AddObserver(notificationName, func);
        }

        /// <summary>
        /// 去除观察者
        /// </summary>
        /// <param name="notificationName"></param>
        /// <param name="func"></param>
        public void RemoveObserver(string notificationName, Delegates.NotifierParamsObject func)
        {
            facade.notificationCore.RemoveObserver(notificationName, func);
        }


    }
}
