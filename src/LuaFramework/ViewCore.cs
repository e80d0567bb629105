/*
 * Central registry and dispatcher for the UI views. The constructor reads view definitions
 * (ViewAttri) from an XML TextAsset into attris, keyed by view name, and then builds the layers,
 * the scene manager and the panel manager. Every name-based call first looks up the name's attri
 * and routes to ViewScenes when isScene is set, otherwise to ViewPanels. Both managers read attris
 * and layers back from this object and call LoadView to create a view's GameObject inside a layer.
 * A separate counter lets nested overlays hide the current scene once and reveal it once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;

namespace LuaFramework
{
    public class ViewCore : IDisposable
    {
        /// <summary>
        /// Filled by ReadAttris. A later definition with the same name replaces the earlier one. A
        /// name missing here makes every lookup method below throw KeyNotFoundException.
        /// </summary>
        internal Dictionary<string, ViewAttri> attris;
        internal Transform canvasTransfrom;
        internal Camera uiCamera;

        internal ViewLayers layers;
        private ViewScenes scenes;
        private ViewPanels panels;

        internal ViewCore(Transform canvasTransfrom, Camera uiCamera)
        {
            // The definitions are imported before the managers are created, so attris is ready for
            // the first Show call. If the Views asset is absent, attris stays empty.
            this.canvasTransfrom = canvasTransfrom;
            this.uiCamera = uiCamera;
            ImportAttrisFromResource();

            layers = new ViewLayers();
            scenes = new ViewScenes(this);
            panels = new ViewPanels(this);
        }

        public void Dispose()
        {
            // Each member is disposed and then nulled, so any call made after Dispose hits a null
            // reference.
            layers.Dispose();
            layers = null;
            scenes.Dispose();
            scenes = null;
            panels.Dispose();
            panels = null;
        }

        private void ImportAttrisFromResource()
        {
            attris = new Dictionary<string, ViewAttri>();

            //从Resources目录用得到View定义文件
            TextAsset xmlFile = Resources.Load<TextAsset>("Views");
            // A missing asset only logs a warning and leaves attris empty rather than failing
            // construction.
            if (xmlFile == null) { Debug.LogWarning("架构中支持C#开发的View，没有找到Resources/Views.xml。不启用该功能。"); return; }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlFile.text);
            ReadAttris(xmlDoc);
        }

        //热更新包中读取
        public void ImportAttrisFromAssetBundle(XmlDocument xmlDoc)
        {
            // This goes through the same replace-on-duplicate logic, so definitions from a
            // hot-update package override built-in ones that share a name.
            ReadAttris(xmlDoc);
        }

        public Camera GetCamera()
        {
            return uiCamera;
        }

        public ViewLayers GetViewLayers()
        {
            return layers;
        }

        private void ReadAttris(XmlDocument xmlDoc)
        {
            ViewAttri attri;
            // Parsing is positional: under the document's first node, the first child holds the
            // scene definitions and the second holds the panel definitions. Element names are
            // never checked.
            XmlNodeList rootList = xmlDoc.ChildNodes[0].ChildNodes;
            XmlNodeList scenesList = rootList[0].ChildNodes;
            XmlNodeList panelsList = rootList[1].ChildNodes;

            int count = scenesList.Count;
            for (int i = 0; i < count; i++)
            {
                attri = new ViewAttri();
                // isScene comes from the group a definition sits in, and it later decides whether
                // a name is routed to scenes or panels.
                attri.isScene = true;
                attri.Parse(scenesList[i]);
                if (attris.ContainsKey(attri.name)) { attris.Remove(attri.name); }
                attris.Add(attri.name, attri);
            }

            count = panelsList.Count;
            for (int i = 0; i < count; i++)
            {
                attri = new ViewAttri();
                attri.isScene = false;
                attri.Parse(panelsList[i]);
                if (attris.ContainsKey(attri.name)) { attris.Remove(attri.name); }
                attris.Add(attri.name, attri);
            }
        }

        internal void GC()
        {
        }

        #region 场景

        /// <summary>
        /// 获取当前场景
        /// </summary>
        public ViewBase currentScene
        {
            // This is null until the first scene has been shown.
            get { return scenes.Current; }
        }

        /// <summary>
        /// 获取指定的界面(含未打开的)
        /// </summary>
        public T GetView<T>(string name) where T : ViewBase
        {
            // Returns null when the view has not been loaded or is not of type T, because of the
            // as cast. An unknown name throws instead.
            ViewAttri attri = attris[name];
            if (attri.isScene)
            {
                return scenes.FindView(name) as T;
            }
            else
            {
                return panels.FindView(name) as T;
            }
        }

        /// <summary>
        /// 获取当前显示的指定界面
        /// </summary>
        public T GetActiveView<T>(string name) where T : ViewBase
        {
            ViewAttri attri = attris[name];
            if (attri.isScene)
            {
                return scenes.FindActiveView(name) as T;
            }
            else
            {
                return panels.FindActiveView(name) as T;
            }
        }

        public void ShowViewToLayer(string name, int appointLayer, params object[] args)
        {
            ViewAttri attri = attris[name];
            if (attri.isScene)
            {
                // An appointLayer of -1 means the layer index from the definition is used; any
                // other value overrides it.
                scenes.SwitchToLayer(name, appointLayer, args);
            }
            else
            {
                panels.ShowToLayer(name, appointLayer, args);
            }
        }

        public void ShowView(string name, params object[] args)
        {
            ShowViewToLayer(name, -1, args);
        }

        //返回到上个场景
        public void GoBackScene()
        {
            scenes.Back();
        }




        #endregion

        #region 弹出层

        /// <summary>
        /// 隐藏当前显示的弹出框界面
        /// </summary>
        /// <param name="includeUI">控制是否也隐藏工程中其他UI（非ViewXXX脚本的常规的unity UI）</param>
        /// <param name="excludeViewNames">排除隐藏的界面</param>
        public void HideAllPanelViews(bool includeUI, params string[] excludeViewNames)
        {
            panels.HideAll(includeUI, excludeViewNames);
        }

        /// <summary>
        /// 获取当前显示的弹出框界面
        /// </summary>
        public ViewBase[] GetPanelViews_Active()
        {
            return panels.GetViews_Active();
        }

        /// <summary>
        /// 获取当前显示且自适应屏幕尺寸的界面
        /// </summary>
        /// <returns>当前显示且自适应屏幕尺寸的UI</returns>
        public ViewBase GetPanelView_Active_AdaptiveScreen()
        {
            return panels.GetView_Active_AdaptiveScreen();
        }

        #endregion

        #region 通用显示层

        /// <summary>
        /// 隐藏指定的视图
        /// </summary>
        public void HideView(string name)
        {
            ViewAttri attri = attris[name];
            ViewBase view;
            if (attri.isScene)
            {
                // Only a view that is currently active is found. Otherwise view stays null, and
                // Hide simply returns.
                view = scenes.FindActiveView(name);
            }
            else
            {
                view = panels.FindActiveView(name);
            }
            Hide(view);
        }

        /// <summary>
        /// 关闭一个界面
        /// </summary>
        public void Hide(ViewBase view)
        {
            if (view == null) { return; }

            if (view.attri.isScene)
            {
                // A scene is never hidden here; the call only logs an error, and scenes change
                // only by showing another scene.
                Debug.LogError("Scene，不能调用ViewCore.Hide方法.只能通过Show方法实现切换场景");
            }
            else
            {
                panels.Hide(view);
            }
        }

        /// <summary>
        /// 加载界面，并添加到层中
        /// </summary>
        /// <param name="name">界面名称(必须与类名一致)</param>
        /// <param name="appointLayer">指定层</param>
        internal ViewBase LoadView(string name, int appointLayer)
        {
            ViewAttri attri = attris[name];

            // The GameObject takes the view name. ViewPanels.HideAll relies on this when it
            // matches views by GameObject name.
            GameObject go = new GameObject(name);

            if (appointLayer == -1)
            {
                //添加进层
                layers.AddChild(go, attri.layerIndex, attri.zSpace);
            }
            else
            {
                layers.AddChild(go, appointLayer, attri.zSpace);
            }
            // Scale and rotation are reset after parenting so the view takes the layer's transform
            // as its own.
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.identity;

            ViewBase viewBase;
            if (attri.isLua)
            {
                viewBase = go.AddComponent<ViewBase>();
            }
            else
            {
                // A non-Lua view needs a component type whose name, passed to Type.GetType,
                // resolves to a ViewBase subclass.
                viewBase = go.AddComponent(Type.GetType(name)) as ViewBase;
            }

            // attri is set only after AddComponent returns, so Awake and OnEnable of the new
            // component run without it.
            viewBase.attri = attri;

            return viewBase;
        }

        /// <summary>
        /// Counts nested overlay requests. Only the 0→1 step hides the current scene, keeping it
        /// cached, and only the 1→0 step shows it again. Example: Start, Start, End leaves the
        /// count at 1, and the scene stays hidden. Both methods require a current scene.
        /// </summary>
        int overlaySceneCount = 0;

        internal void StartOverlayScene() {
            overlaySceneCount++;
            if (overlaySceneCount == 1)
            {
                currentScene.DisappearStart(true);
            }
        }

        internal void EndOverlayScene() {
            overlaySceneCount--;
            if (overlaySceneCount == 0)
            {
                currentScene.AppearStart();
            }
        }

        #endregion

    }
}
