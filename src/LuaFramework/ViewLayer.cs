/*
 * One UI layer that orders its direct children by depth. Each added child is placed at the current
 * z cursor, and the cursor then drops by ITEM_SPACE plus the child's own extra zSpace, so later
 * children get more negative local z. When the cursor passes -zSpace, SortZ compacts every child
 * from 0 in sibling order. When sortingCanvas is on, each child also receives a ViewSorting with a
 * rising sorting order. The fields z, zPrev and sortingOrder are shared state between AddChild,
 * SortZ and SortCanvas.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    public class ViewLayer : MonoBehaviour, IDisposable
    {
        public const float ITEM_SPACE = 10f;

        public int index;
        public float zSpace;
        /// <summary>
        /// zPrev is the z given to the most recently placed child, which is how IsTop recognizes
        /// the top child. z is the next z to hand out.
        /// </summary>
        private float zPrev, z;
        public string sortingLayerName;
        public int sortingOrder;
        private bool sortingCanvas;

        public void Init(int index, float zSpace, string sortingLayerName)
        {
            this.index = index;
            this.zSpace = zSpace;
            this.sortingLayerName = sortingLayerName;
            z = 0;
            zPrev = 0;
            sortingOrder = 0;
        }

        public void Dispose()
        {
            // Destroying the layer object also destroys every child view parented under it.
            GameObject.Destroy(gameObject);
        }

        /// <summary>
        /// 是否为layer的直接子对象
        /// </summary>
        public bool IsChild(GameObject target)
        {
            return target.transform.parent == transform;
        }

        /// <summary>
        /// 是否为layer的顶级子对象
        /// </summary>
        public bool IsTop(GameObject target)
        {
            // A child counts as top only when it is a direct child and sits exactly at the last z
            // handed out. After SortZ, that is the last sibling.
            return IsChild(target) && target.transform.localPosition.z == zPrev;
        }

        /// <summary>
        /// 设置层可显示
        /// </summary>
        internal void SetLayerVisible(bool visible)
        {
            if (visible)
            {
                transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
            }
            else
            {
                // Hiding moves the layer 10000 units along x instead of deactivating it, so the
                // children stay active; y and z are kept.
                transform.localPosition = new Vector3(-10000, transform.localPosition.y, transform.localPosition.z);
            }
        }

        /// <summary>
        /// 设置层激活状态
        /// </summary>
        internal void SetLayerActive(bool active)
        {
            gameObject.SetActive(active);
        }

        /// <summary>
        /// 添加child
        /// </summary>
        internal void AddChild(GameObject target, float targetZSpace = 0)
        {
            //设置
            if (targetZSpace != 0)
            {
                // The extra spacing is stored on a ViewLayerChild so SortZ can reapply it later.
                // When 0 is passed, an existing component keeps its old value, although this
                // placement still uses 0.
                ViewLayerChild com = target.GetComponent<ViewLayerChild>();
                if (com == null)
                {
                    com = target.AddComponent<ViewLayerChild>();
                }
                com.zSpace = targetZSpace;
            }

            //添加进layer
            target.transform.SetParent(transform, false);
            // Only the child's root object takes the layer's Unity layer; its descendants keep
            // their own.
            target.layer = transform.gameObject.layer;
            //设置z，0，
            //zSpace左边为正数，值越大，z越靠后
            SetZ(target, targetZSpace);

            //检查整体深度是否超出范围
            if (z < -zSpace)
            {
                //重置深度z
                SortZ();
            }

            //设置sorting
            if (sortingCanvas)
            {
                // The new child takes the next sorting slot after the existing ones.
                AddSorting(target);
            }

        }

        /// <summary>
        /// 交换两个直接子对象的深度
        /// </summary>
        internal void SwapChild(GameObject target1Inlayer, GameObject target2Inlayer)
        {
            if (target1Inlayer.transform.parent != transform || target2Inlayer.transform.parent != transform)
            {
                Debug.LogError("SwapChild只能用于layer子对象之间的深度交换");
                return;
            }
            int ind1 = target1Inlayer.transform.GetSiblingIndex();
            int ind2 = target2Inlayer.transform.GetSiblingIndex();
            // The two sibling indices are exchanged. SortZ then reassigns z in the new order, and
            // SortCanvas renumbers the sorting orders to match.
            target1Inlayer.transform.SetSiblingIndex(ind2);
            target2Inlayer.transform.SetSiblingIndex(ind1);
            // 重置深度z
            SortZ();

            // 重置排序
            SortCanvas();
        }

        /// <summary>
        /// 将直接子对象移动到layer，子对象中的最上方
        /// </summary>
        internal void TopChild(GameObject child)
        {
            // The IsTop check comes first and returns false for a non-child, so a non-child
            // reaches the parent check below and logs an error.
            if (IsTop(child))
            {
                //已经是最上层
                return;
            }

            if (child.transform.parent != transform)
            {
                Debug.LogError("TopChild只能用于layer子对象");
                return;
            }

            //放到最后
            child.transform.SetAsLastSibling();

            //重置深度z
            SortZ();

            //更新排序
            SortCanvas();
        }

        /// <summary>
        /// 重置所有child的深度
        /// </summary>
        private void SortZ()
        {
            int count = transform.childCount;
            // The positioning runs over a snapshot of the children taken in sibling order. A child
            // without a ViewLayerChild is treated as having no extra spacing.
            Transform[] childs = new Transform[count];
            for (int i = 0; i < count; i++)
            {
                childs[i] = transform.GetChild(i);
            }

            z = 0;
            float targetZSpace;
            for (int i = 0; i < count; i++)
            {
                ViewLayerChild layerChild =childs[i].gameObject.GetComponent<ViewLayerChild>();
                if (layerChild == null)
                {
                    targetZSpace = 0;
                }
                else
                {
                    targetZSpace = layerChild.zSpace;
                }
                SetZ(childs[i].gameObject, targetZSpace);
            }

            // If the children still overflow after compaction, this is only logged; positions are
            // not changed further.
            if (z < -zSpace)
            {
                Debugger.Log(string.Format("layer中所有child的zSpace之和超出layer的zSpace，如确定如此，需增加layer的zSpace。layer:{0},layer.zSpace:{1},childs.zSpace{2}", index, zSpace, z));
            }
        }

        private void SetZ(GameObject target, float targetZSpace)
        {
            // Example: with z at -20 and targetZSpace 30, the child goes to -20, zPrev becomes
            // -20, and the cursor moves to -60. x and y are kept.
            SetChildPos(target, new Vector3(target.transform.localPosition.x, target.transform.localPosition.y, z));
            zPrev = z;
            z -= (ITEM_SPACE + targetZSpace);
        }

        private void SetChildPos(GameObject child, Vector3 localPos)
        {
            child.transform.localPosition = localPos;

            ViewBase viewBase = child.GetComponent<ViewBase>();
            if (viewBase)
            {
                // Any ViewBase on the child is told its position in the layer changed, both from
                // AddChild and from SortZ.
                viewBase.OnSetPosInLayer();
            }
        }

        private void AddSorting(GameObject child)
        {
            ViewSorting sorting = child.GetComponent<ViewSorting>();
            if (sorting == null)
            {
                sorting = child.gameObject.AddComponent<ViewSorting>();
            }

            // Each child owns a block of Sorting.ORDER_MAX orders. The third child, with
            // sortingOrder 2, starts at 2 * ORDER_MAX, which leaves room for orders inside the
            // child.
            sorting.SetSorting(sortingLayerName, sortingOrder * Sorting.ORDER_MAX);
            sortingOrder++;
        }

        private void RemoveSorting(GameObject child)
        {
            ViewSorting sorting = child.GetComponent<ViewSorting>();
            if (sorting != null)
            {
                // Passing a null layer name makes ViewSorting remove its Canvas, its raycaster and
                // itself.
                sorting.SetSorting(null, 0);
            }
        }

        internal void SetSortingCanvas(bool v)
        {
            // A repeated value is ignored, so the whole layer is renumbered or stripped only when
            // the mode actually changes.
            if (sortingCanvas == v) { return; }
            sortingCanvas = v;
            SortCanvas();
        }

        private void SortCanvas()
        {
            if (sortingCanvas)
            {
                // The counter restarts at 0 so the children are renumbered consecutively in
                // sibling order.
                sortingOrder = 0;
                for (int i = 0; i < transform.childCount; i++)
                {
                    AddSorting(transform.GetChild(i).gameObject);
                }
            }
            else
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    RemoveSorting(transform.GetChild(i).gameObject);
                }
                sortingOrder = 0;
            }
        }
    }

    /// <summary>
    /// Holds a child's extra z spacing so that SortZ can reapply it whenever the layer is
    /// compacted.
    /// </summary>
    class ViewLayerChild : MonoBehaviour
    {
        public float zSpace;
    }
}
