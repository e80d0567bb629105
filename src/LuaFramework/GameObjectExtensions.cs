/*
 * Extension methods that let callers work on a GameObject directly for reparenting, child search,
 * transform edits, layer changes and fading. Most methods pass their arguments on to the Transform
 * extension with the same name, so the behaviour of those overloads is set there. The methods that
 * do their own work are the SetParent overloads that take a position, FindAllGO, SetNodeLayer and
 * SetFadeAlpha. The class keeps no state, so the methods can be called in any order.
 */
using DG.Tweening;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;

namespace LuaFramework
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// Transform.SetParent with one argument keeps the world position, rotation and scale, so
        /// Unity recomputes the local values against the new parent.
        /// </summary>
        public static void SetParent(this GameObject go, Transform parent)
        {
            go.transform.SetParent(parent);
        }

        public static void SetParent(this GameObject go, GameObject parent)
        {
            go.transform.SetParent(parent.transform);
        }

        /// <summary>
        /// The local values are set after reparenting so that they are measured against the new
        /// parent. If they were set first, the reparent would keep the world pose and overwrite
        /// them. The result is unit scale, no rotation and position v3 in the parent's space.
        /// </summary>
        public static void SetParent(this GameObject go, Transform parent, Vector3 v3)
        {
            go.transform.SetParent(parent);
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localPosition = v3;
        }

        public static void SetParent(this GameObject go, GameObject parent, Vector3 v3)
        {
            SetParent(go, parent.transform, v3);
        }

        /// <summary>
        /// This overload passes its call on twice: GameObject with x, y, z goes to Transform with
        /// x, y, z, then to Transform with a Vector3. For example, (go, parentGo, 0, 1, 0) leaves
        /// go at local position (0,1,0) with scale (1,1,1).
        /// </summary>
        public static void SetParent(this GameObject go, GameObject parent, float x, float y, float z)
        {
            SetParent(go, parent.transform, x, y, z);
        }

        public static void SetParent(this GameObject go, Transform parent, float x, float y, float z)
        {
            SetParent(go, parent, new Vector3(x, y, z));
        }

        #region Find子节点

        /// <summary>
        /// 获得指定节点游戏物体
        /// </summary>
        /// <param name="subnode">节点</param>
        public static GameObject FindGO(this GameObject go, string subnode)
        {
            return go.transform.FindGO(subnode);
        }

        /// <summary>
        /// The search is depth-first in pre-order. Each child's name is checked before its own
        /// children, and only go's descendants are searched, never go itself. If child 0 has a
        /// grandchild "X" and child 1 is named "X", the grandchild is returned. The method returns
        /// null when nothing matches, including when go has no children.
        /// </summary>
        public static GameObject FindAllGO(this GameObject go, string subnode)
        {
            for (int i = 0; i < go.transform.childCount; i++)
            {
                if (go.transform.GetChild(i).name == subnode)
                {
                    return go.transform.GetChild(i).gameObject;
                }
                GameObject child = FindAllGO(go.transform.GetChild(i).gameObject, subnode);
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        #endregion Find子节点

        #region 向上一直查找节点

        public static Transform ParentFind(this GameObject go, string subnode)
        {
            return go.transform.ParentFind(subnode);
        }

        /// <summary>
        /// ParentFind returns the matching Transform, while ParentFindGO returns its GameObject.
        /// Both pass the whole search to the Transform extension.
        /// </summary>
        public static GameObject ParentFindGO(this GameObject go, string subnode)
        {
            return go.transform.ParentFindGO(subnode);
        }

        #endregion 向上一直查找节点

        #region Transform组件相关扩展函数

        /// <summary>
        /// 坐标、旋转归零
        /// </summary>
        public static void ToLocalDefault(this GameObject gameObject)
        {
            gameObject.transform.ToLocalDefault();
        }

        /// <summary>
        /// 设置本地坐标Pos
        /// </summary>
        public static void SetLocalPos(this GameObject gameObject, Vector3 v3)
        {
            // This method and the other position, rotation and scale setters below pass their
            // arguments unchanged to the Transform extension of the same name.
            gameObject.transform.SetLocalPos(v3);
        }

        public static void SetLocalPos(this GameObject gameObject, float x, float y, float z)
        {
            gameObject.transform.SetLocalPos(x, y, z);
        }

        public static void SetLocalPosX(this GameObject gameObject, float x)
        {
            gameObject.transform.SetLocalPosX(x);
        }

        public static void SetLocalPosY(this GameObject gameObject, float y)
        {
            gameObject.transform.SetLocalPosY(y);
        }

        public static void SetLocalPosZ(this GameObject gameObject, float z)
        {
            gameObject.transform.SetLocalPosZ(z);
        }

        public static void SetLocalPosXZ(this GameObject gameObject, float x, float z)
        {
            gameObject.transform.SetLocalPosXZ(x, z);
        }

        public static void SetLocalPosXY(this GameObject gameObject, float x, float y)
        {
            gameObject.transform.SetLocalPosXY(x, y);
        }

        public static void SetPos(this GameObject gameObject, Vector3 v3)
        {
            gameObject.transform.SetPos(v3);
        }

        public static void SetPos(this GameObject gameObject, float x, float y, float z)
        {
            gameObject.transform.SetPos(x, y, z);
        }

        public static void SetPosX(this GameObject gameObject, float x)
        {
            gameObject.transform.SetPosX(x);
        }

        public static void SetPosY(this GameObject gameObject, float y)
        {
            gameObject.transform.SetPosY(y);
        }

        public static void SetPosZ(this GameObject gameObject, float z)
        {
            gameObject.transform.SetPosZ(z);
        }

        public static void SetPosXZ(this GameObject gameObject, float x, float z)
        {
            gameObject.transform.SetPosXZ(x, z);
        }

        /// <summary>
        /// 设置本地旋转
        /// </summary>
        public static void SetLocalRotation(this GameObject gameObject, float x, float y, float z)
        {
            gameObject.transform.SetLocalRotation(x, y, z);
        }

        public static void SetLocalRotationX(this GameObject gameObject, float angle)
        {
            gameObject.transform.SetLocalRotationX(angle);
        }

        public static void SetLocalRotationY(this GameObject gameObject, float angle)
        {
            gameObject.transform.SetLocalRotationY(angle);
        }

        public static void SetLocalRotationZ(this GameObject gameObject, float angle)
        {
            gameObject.transform.SetLocalRotationZ(angle);
        }

        /// <summary>
        /// 设置大小
        /// </summary>
        public static void SetScale(this GameObject gameObject, float x, float y, float z)
        {
            gameObject.transform.SetScale(x, y, z);
        }

        public static void SetScaleX(this GameObject gameObject, float x)
        {
            gameObject.transform.SetScaleX(x);
        }

        public static void SetScaleY(this GameObject gameObject, float y)
        {
            gameObject.transform.SetScaleY(y);
        }

        public static void SetScaleZ(this GameObject gameObject, float z)
        {
            gameObject.transform.SetScaleZ(z);
        }

        #endregion Transform组件相关扩展函数

        #region SetLayer

        /// <summary>
        /// 递归设置图层
        /// </summary>
        public static void SetNodeLayer(this GameObject obj, int layerNum)
        {
            // The recursion covers the whole subtree. For layerNum 5, obj, each child and each
            // grandchild all end on layer 5. childCount is read once, which is safe because the
            // loop never changes the hierarchy.
            obj.layer = layerNum;
            int childCount = obj.transform.childCount;
            if (childCount > 0)
            {
                for (int i = 0; i < childCount; i++)
                {
                    GameObject temobj = obj.transform.GetChild(i).gameObject;
                    temobj.layer = layerNum;
                    temobj.SetNodeLayer(layerNum);
                }
            }
        }

        #endregion SetLayer

        #region ShaderFloat

        public static void SetFadeAlpha(this GameObject obj, float end, float dur)
        {
            // GetComponentsInChildren includes obj's own Renderer and, with no argument, skips
            // inactive objects, so hidden renderers are not faded.
            Renderer[] renders = obj.GetComponentsInChildren<Renderer>();
            foreach (Renderer r in renders)
            {
                // Unity's bool conversion on an Object is false for destroyed renderers, so those
                // are skipped.
                if (r)
                {
                    // Reading r.material gives this renderer its own material instance. The fade
                    // does not reach the shared material or other objects using it.
                    r.material.DOFade(end, dur);
                }
            }
        }

        #endregion ShaderFloat
    }
}
