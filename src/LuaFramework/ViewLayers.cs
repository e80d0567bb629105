/*
 * Builds and owns LAYER_COUNT ViewLayer objects under the scene's "Canvas" and forwards child
 * placement, visibility and depth changes to them by index. Layer i is named i and uses the
 * sorting layer named i+1. Layers start at z 19999 and step down by each layer's zSpace. It also
 * counts sorting renderers: the first one switches every layer to per-child sorting canvases, and
 * removal is deferred through a short timer that turns them off only if the count is still zero.
 * Without a Canvas, layers stays null and index-based calls fail.
 */
using System;
using UnityEngine;


namespace LuaFramework
{
    /// <summary>
    /// 层管理
    /// 
    /// 一般情况下，层可以按功能模块划分出来
    /// 
    /// 目前使用的层如下：
    /// layer0：Scene
    /// layer1,layer2:PanelType.Normal
    /// layer3:游戏界面中的，对战元素（只在游戏界面中出现）
    /// layer4:游戏界面中的PanelType.Normal
    /// layer5：PanelType.Alert
    /// layer6：PanelType.Guide
    /// layer7:PanelType.Tips
    /// layer8：PanelType.Notice
    /// </summary>
    public class ViewLayers : IDisposable
    {
        public Canvas root;
        public Transform rootTrans;

        public const int LayerScene = 0;
        public const int LayerPanel0 = 1;
        public const int LayerPanel1 = 2;
        public const int LayerPlayer = 3;
        public const int LayerPanelPlayer = 4;
        public const int LayerAlert = 5;
        public const int LayerGuide = 6;
        public const int LayerTips = 7;
        public const int LayerNotice = 8;
        public const int LayerBusyness = 9;//忙碌用（转菊花界面）
        public const int LayerTop = 10;

        const float LAYER_SPACE = 500f;
        const int LAYER_COUNT = 11;

        internal ViewLayers()
        {
            // GameObject.Find returns only an active object named "Canvas". If none exists, only
            // an error is logged, and layers is never created.
            GameObject canvasGo = GameObject.Find("Canvas");
            root = canvasGo != null ? canvasGo.GetComponent<Canvas>() : null;
            if (root == null) { Debug.LogError("场景根目录Canvas 未找到！"); return; }
            rootTrans = root.transform;
            Create();
        }

        public Vector3 canvasScale
        {
            get { return rootTrans.localScale; }
        }

        public void Dispose()
        {
            Clear();
            // The removal timer is handed back only after the layers are destroyed.
            FinalizeRemoveSortingTimer();
        }

        private void Clear()
        {
            if (layers != null)
            {
                for (int i = 0; i < layers.Length; i++)
                {
                    // Disposing a layer destroys its GameObject together with every view under it.
                    layers[i].Dispose();
                }
                layers = null;
            }
        }

        private void Create()
        {
            layers = new ViewLayer[LAYER_COUNT];
            ViewLayer layer;
            GameObject layerGo;
            // Example: layer 0 sits at 19999 with 7000 of depth, layer 1 at 12999, layer 2 at
            // 12499, and so on down to layer 10 at 8499.
            float z = 19999;//layers的起始z值
            for (int i = 0; i < layers.Length; i++)
            {
                layerGo = new GameObject(i.ToString());
                // Parenting keeps world values here, so the local position, rotation and scale are
                // set explicitly right after.
                layerGo.transform.SetParent(rootTrans);
                layerGo.layer = rootTrans.gameObject.layer;
                layer = layerGo.AddComponent<ViewLayer>();
                if (i == LayerScene) { layer.Init(i, 7000f, (i + 1).ToString()); }
                else { layer.Init(i, LAYER_SPACE, (i + 1).ToString()); }
                layerGo.transform.localPosition = new Vector3(0, 0, z);
                layerGo.transform.localRotation = Quaternion.identity;
                layerGo.transform.localScale = Vector3.one;
                z -= layer.zSpace;

                layers[i] = layer;
            }
        }

        public void Reset()
        {
            // All layers and the views under them are destroyed and replaced with empty ones.
            Clear();
            Create();
        }

        public ViewLayer GetLayer(int layerIndex)
        {
            // There is no bounds check; an index outside 0–10 throws IndexOutOfRangeException.
            return layers[layerIndex];
        }

        public void SetLayerVisible(int layerIndex, bool visible)
        {
            GetLayer(layerIndex).SetLayerVisible(visible);
        }

        public void SetLayerActive(int layerIndex, bool active)
        {
            GetLayer(layerIndex).SetLayerActive(active);
        }

        public void AddChild(GameObject target, int layerIndex, float zSpace)
        {
            GetLayer(layerIndex).AddChild(target, zSpace);
        }

        public void AddChild(GameObject target, int layerIndex)
        {
            AddChild(target, layerIndex, 0);
        }

        /// <summary>
        /// 判断target是否为直接子类
        /// </summary>
        public bool InLayer(GameObject target, int layerIndex)
        {
            return GetLayer(layerIndex).IsChild(target);
        }

        /// <summary>
        /// 判断target是否为最上方的子类
        /// </summary>
        public bool IsTop(GameObject target, int layerIndex)
        {
            return GetLayer(layerIndex).IsTop(target);
        }

        /// <summary>
        /// 交换层中,两个target的深度
        /// </summary>
        public void SwapChild(GameObject target1Inlayer, GameObject target2Inlayer)
        {
            // Each target is resolved to its layer first, and both must resolve to the same layer
            // before the swap is delegated.
            ViewLayer layer = GetLayerByChild(target1Inlayer);
            if (layer == null) { Debug.LogError("SwapChild只能用于layer子对象之间的深度交换"); return; }
            ViewLayer layer2 = GetLayerByChild(target2Inlayer);
            if (layer2 == null) { Debug.LogError("SwapChild只能用于layer子对象之间的深度交换"); return; }
            if (layer != layer2) { Debug.LogError("SwapChild只能用于layer子对象之间的深度交换,子对象需要在同一layer中"); return; }
            layer.SwapChild(target1Inlayer, target2Inlayer);
        }

        /// <summary>
        /// 将layer中，target移动到最顶层
        /// </summary>
        public void TopChild(GameObject child)
        {
            ViewLayer layer = GetLayerByChild(child);
            if (layer == null) { Debug.LogError("TopChild只能用于layer子对象"); return; }
            layer.TopChild(child);
        }

        private ViewLayer GetLayerByChild(GameObject target)
        {
            //通过直接子对象寻找所属的layer
            for (int i = 0; i < layers.Length; i++)
            {
                // The direct-child test runs first. The fallback GetComponentInParent also finds
                // the layer of a deeper descendant, or of a layer object itself; ViewLayer then
                // rejects anything that is not a direct child.
                if (target.transform.parent == layers[i].transform)
                {
                    return layers[i];
                }
            }
            return target.GetComponentInParent<ViewLayer>();
        }

        private ViewLayer[] layers;

        #region

        /// <summary>
        /// Number of live renderers that need per-child sorting canvases on every layer.
        /// </summary>
        int sortingRendererCount;

        internal int GetSortingRendererCount() {
            return sortingRendererCount;
        }

        internal void AddSortingRenderer() {
            // Stopping the pending timer keeps a removal scheduled by an earlier decrement from
            // firing after the count rises again.
            StopRemoveSortingTimer();

            sortingRendererCount++;
            Debugger.LogWarning(string.Format("当前UI共有{0}个粒子特效", sortingRendererCount));
            // Only the 0→1 step switches the layers on; they ignore a repeated true anyway.
            if (sortingRendererCount == 1) {
                for (int i = 0; i < layers.Length; i++) {
                    layers[i].SetSortingCanvas(true);
                }
            }
        }

        internal void SubSortingRenderer() {
            sortingRendererCount--;
            Debugger.LogWarning(string.Format("当前UI共有{0}个粒子特效", sortingRendererCount));
            // The canvases are not stripped immediately. If the count returns above zero within
            // the timer's delay, they stay in place and are not destroyed and rebuilt.
            StartRemoveSortingTimer();
        }

        Timer removeSortingTimer;

        void StartRemoveSortingTimer() {
            if (removeSortingTimer == null) {
                // The timer is borrowed once and subscribed once; later decrements only restart it
                // with ResetPlay.
                removeSortingTimer = Facade.Instance.GetManager<TimerManager>("TimeManager").BorrowTimer(0.2f, 1);
                removeSortingTimer.onTimer += OnSubSortingTimer;
                removeSortingTimer.Play();
            } else {
                removeSortingTimer.ResetPlay();
            }
        }

        void FinalizeRemoveSortingTimer() {
            // The timer is returned only while the Facade instance still exists.
            if (removeSortingTimer != null && Facade.hasInstance) {
                Facade.Instance.GetManager<TimerManager>("TimeManager").ReturnTimer(removeSortingTimer);
            }
        }

        void StopRemoveSortingTimer() {
            if (removeSortingTimer != null) {
                removeSortingTimer.Stop();
            }
        }

        void OnSubSortingTimer() {
            // The count is rechecked when the timer fires, so an increment made in between cancels
            // the switch-off.
            if (sortingRendererCount == 0) {
                for (int i = 0; i < layers.Length; i++) {
                    layers[i].SetSortingCanvas(false);
                }
            }
        }

        #endregion
    }
}
