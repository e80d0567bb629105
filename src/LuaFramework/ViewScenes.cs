/*
 * Manages scene views: exactly one current scene plus a back stack, with index 0 as the top.
 * Switching to a scene whose backScenes lists the current scene pushes the current one, keeping
 * its object, so that Back can restore it. Any other switch hides the current scene and clears the
 * stack. Back hides the current scene and pops the top entry, re-initializing it with its stored
 * arguments. Each SwitchingScene notification carries the name of the scene being left, or null if
 * there was none.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace LuaFramework
{
    /// <summary>
    /// 场景管理
    /// </summary>
    internal class ViewScenes : IDisposable
    {
        private ViewCore viewCore;
        private Dictionary<string, ViewBase> views;
        private List<ViewBase> stack;

        /// <summary>
        /// This stays null until the first SwitchToLayer call.
        /// </summary>
        private ViewBase current;//当前场景

        internal ViewScenes(ViewCore viewCore)
        {
            this.viewCore = viewCore;
            views = new Dictionary<string, ViewBase>();
            stack = new List<ViewBase>();
        }

        public void Dispose()
        {
            foreach (ViewBase view in views.Values)
            {
                view.DisposeImmediate();
            }
            views = null;
            stack = null;
        }

        /// <summary>
        /// 当前场景界面
        /// </summary>
        public ViewBase Current
        {
            get { return current; }
        }

        public int Count
        {
            get { return stack != null ? stack.Count : 0; }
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

        public void Back()
        {
            // current must be set and the stack non-empty; an empty stack makes StackPop throw.
            string viewName = current.attri.name;

            Hide(current);

            ViewBase view = StackPop();
            // The popped scene is only re-initialized, not re-added to a layer, so it keeps its
            // previous depth.
            current = view;

            Facade.Instance.PostNotification(AppConstNoti.SwitchingScene, viewName);
        }

        /// <summary>
        /// 切换到新场景,如已有新场景，先销毁
        /// </summary>
        public void SwitchToLayer(string name, int appointLayer, params object[] args)
        {
            //查看需要切换到的界面，是否在scene栈中，如是，进行栈顶化处理
            int index = StackIndexOf(name);
            if (index != -1)
            {
                // When the target is already stacked at index k, entries 0 through k, including
                // the target itself, are hidden and removed. Example: with the stack [B, C, D],
                // switching to C leaves [D].
                StackRemove(0, index + 1);
            }

            //切换到新场景
            ViewAttri attri = viewCore.attris[name];
            string viewName = null;
            if (current != null)
            {
                viewName = current.attri.name;

                // The current scene is kept for Back only when the new scene names it in
                // backScenes.
                if (attri.backScenes != null && Array.IndexOf(attri.backScenes, viewName) != -1)
                {
                    StackPush(current);
                }
                else
                {
                    StackClear();
                    Hide(current);
                }
            }

            // LoadView reuses a cached instance when one is registered; Init then runs with the
            // new arguments either way.
            current = LoadView(name, appointLayer);
            current.Init(args);

            Facade.Instance.PostNotification(AppConstNoti.SwitchingScene, viewName);
        }

        private void Hide(ViewBase view)
        {
            if (!view.attri.cache)
            {
                // A non-cached scene is unregistered so FindView will not reuse it.
                views.Remove(view.attri.name);
            }
            view.DisappearStart(view.attri.cache);
        }

        private void StackPush(ViewBase view)
        {
            stack.Insert(0, view);
            // A pushed scene disappears as cached regardless of its own cache flag, and it stays
            // in views.
            view.DisappearStart(true);
        }

        private ViewBase StackPop()
        {
            ViewBase view = stack[0];
            stack.RemoveAt(0);
            // The view is re-initialized with the arguments stored on it when it was last shown.
            view.Init(view.args);
            return view;
        }

        private void StackClear()
        {
            for (int i = 0; i < stack.Count; i++)
            {
                // Each stacked view is hidden according to its own cache flag.
                Hide(stack[i]);
            }
            stack.Clear();
        }

        private void StackRemove(int index, int count)
        {
            // Because index is 0 at the only call site, count is also the end of the loop, and
            // exactly the removed range is hidden.
            for (int i = index; i < count; i++)
            {
                Hide(stack[i]);
            }
            stack.RemoveRange(index, count);
        }

        private int StackIndexOf(string name)
        {
            for (int i = 0; i < stack.Count; i++)
            {
                if (stack[i].attri.name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        //------- privte --------

        /// <summary>
        /// 加载界面
        /// 加载完成后，会自动显示出来，（如appointLayer==-1会指定attri.layerIndex.如appointLayer>-1会在指定层中进行加载）
        /// </summary>
        /// <param name="appointLayer">场景应该存在的层，当=-1时使用公认的场景层，当>-1时自行指定，如在游戏中使用的场景（背景）时</param>
        private ViewBase LoadView(string name, int appointLayer)
        {
            // A registered instance is reparented into the layer again and gets the next z,
            // instead of a new object being created.
            ViewBase viewBase = FindView(name);
            if (viewBase != null)
            {
                ViewAttri attri = viewCore.attris[name];
                if (appointLayer == -1)
                {
                    //添加进层
                    viewCore.layers.AddChild(viewBase.gameObject, attri.layerIndex, attri.zSpace);
                }
                else
                {
                    viewCore.layers.AddChild(viewBase.gameObject, appointLayer, attri.zSpace);
                }

                return viewBase;
            }


            viewBase = viewCore.LoadView(name, appointLayer);
            views.Add(viewBase.attri.name, viewBase);

            return viewBase;
        }

    }
}
