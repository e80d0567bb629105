/*
 * Keeps non-scene views by name, several of which may be shown at once. ShowToLayer reuses a
 * registered view or creates one through ViewCore.LoadView, places it on a layer, calls Init with
 * the arguments and posts ShowPanel. Hide keeps views marked cache registered, drops the rest,
 * starts their disappearance and posts HidePanel. HideAll routes back through ViewCore.HideView
 * for each panel name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace LuaFramework
{
    /// <summary>
    /// 弹出框
    ///
    /// 弹出框可同时存在（Popup的弹出框除外）
    /// 
    /// </summary>
    internal class ViewPanels : IDisposable
    {
        private ViewCore viewCore;
        private Dictionary<string, ViewBase> views;

        internal ViewPanels(ViewCore viewCore)
        {
            this.viewCore = viewCore;
            views = new Dictionary<string, ViewBase>();
        }

        public void Dispose()
        {
            // After disposal views is null, which Count guards against but the other members do
            // not.
            foreach (ViewBase view in views.Values)
            {
                view.DisposeImmediate();
            }
            views = null;
        }

        public int Count
        {
            get { return views != null ? views.Count : 0; }
        }

        public ViewBase[] GetViews_Active()
        {
            List<ViewBase> activeViews = new List<ViewBase>();
            foreach (ViewBase v in views.Values)
            {
                if (v.active)
                {
                    activeViews.Add(v);
                }
            }
            return activeViews.ToArray();
        }

        /// <summary>
        /// 获取当前已显示的自适应屏幕尺寸的界面
        /// </summary>
        public ViewBase GetView_Active_AdaptiveScreen()
        {
            foreach (ViewBase v in views.Values)
            {
                // When several panels qualify, the one returned is whichever the dictionary
                // enumerates first.
                if (v.attri.adaptiveScreen && v.active) { return v; }
            }
            return null;
        }

        /// <summary>
        /// 查找当前已显示的界面
        /// </summary>
        public ViewBase FindActiveView(string name)
        {
            if (views.ContainsKey(name) && views[name].active)
            {
                return views[name];
            }
            return null;
        }

        public ViewBase FindView(string name)
        {
            if (views.ContainsKey(name))
            {
                return views[name];
            }
            return null;
        }

        internal void ShowToLayer(string name, int appointLayer, object[] args)
        {
            ViewBase viewB = LoadView(name, appointLayer);
            // Init runs for new and reused views alike, so showing a cached panel again
            // re-initializes it with the new arguments.
            viewB.Init(args);

            Facade.Instance.PostNotification(AppConstNoti.ShowPanel, name);
        }

        internal void Hide(ViewBase view)
        {
            // A cached view stays registered so the next show reuses the same object; any other
            // view is unregistered before it disappears.
            if (!view.attri.cache)
            {
                views.Remove(view.attri.name);
            }
            view.DisappearStart(view.attri.cache);

            Facade.Instance.PostNotification(AppConstNoti.HidePanel, view.attri.name);
        }

        internal void Back(ViewBase view){
            Hide(view);
        }

        /// <summary>
        /// 加载界面
        /// 加载完成后，会自动显示出来，（当appointLayer==-1时会指定attri.layerIndex.当appointLayer>-1时会在指定层中进行加载）
        /// </summary>
        private ViewBase LoadView(string name, int appointLayer)
        {
            ViewBase viewB = FindView(name);
            if (viewB != null)
            {
                ViewAttri attri = viewCore.attris[name];
                if (appointLayer == -1)
                {
                    //添加进层
                    viewCore.layers.AddChild(viewB.gameObject, attri.layerIndex, attri.zSpace);
                }
                else
                {
                    viewCore.layers.AddChild(viewB.gameObject, appointLayer, attri.zSpace);
                }

                return viewB;
            }


            viewB = viewCore.LoadView(name, appointLayer);
            // FindView above has already ruled out this name, so Add cannot hit a duplicate key.
            views.Add(name, viewB);

            return viewB;
        }

        #region 附加操作

        public void HideAll(bool includeUI, string[] excludeNames)
        {
            bool useExclude = excludeNames!=null && excludeNames.Length > 0;

            // Names are collected first because hiding removes entries from views, which must not
            // happen while it is being enumerated.
            List<string> hideNames = new List<string>();
            foreach (ViewBase view in views.Values)
            {
                if (useExclude)
                {
                    // Exclusions are matched against the GameObject name, which LoadView sets to
                    // the view name.
                    if (Array.IndexOf(excludeNames, view.name) != -1) { continue; }
                }
                if (!includeUI)
                {
                    if (view.attri.isUI) { continue; }
                }

                hideNames.Add(view.name);
            }

            for (int i = 0; i < hideNames.Count; i++)
            {
                // HideView hides only active views, so registered but inactive cached panels are
                // skipped there.
                viewCore.HideView(hideNames[i]);
            }
        }

        #endregion

    }
}
