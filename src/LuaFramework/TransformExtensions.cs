/*
 * Extension methods on Transform for reparenting, looking up children and siblings by name,
 * destroying children, and setting or offsetting a single component of position, rotation or
 * scale. Vector3 is a struct, so each single-axis setter reads the vector, changes one field and
 * writes the whole vector back. Writing a field of the property directly would only change a
 * temporary copy.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace LuaFramework
{
    public static class TransformExtensions
    {
        public static void SetParent(this Transform go, Transform parent, Vector3 v3)
        {
            // Passing false keeps local values, and the next lines then reset scale and rotation
            // and place the object at v3 in the parent's space.
            go.transform.SetParent(parent, false);
            go.transform.localScale = Vector3.one;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localPosition = v3;
        }

        public static void SetParent(this Transform go, GameObject parent, Vector3 v3)
        {
            // Each overload forwards to the Transform and Vector3 form, so all of them apply the
            // same reset.
            SetParent(go, parent.transform, v3);
        }

        public static void SetParent(this Transform go, GameObject parent, float x, float y, float z)
        {
            SetParent(go, parent.transform, x, y, z);
        }

        public static void SetParent(this Transform go, Transform parent, float x, float y, float z)
        {
            SetParent(go, parent, new Vector3(x, y, z));
        }

        /// <summary>
        /// 从自己（go）的子节点中查找包含特定名称（参数subnode）为name的GameObject
        /// </summary>
        /// <param name="go"></param>
        /// <param name="subnode">物体名字</param>
        /// <returns></returns>
        public static GameObject FindGO(this Transform go, string subnode)
        {
            // Transform.Find looks at direct children, or follows a slash-separated path, and does
            // not search deeper.
            Transform finder = go.Find(subnode);
            if (finder == null)
                return null;
            return finder.gameObject;
        }

        /// <summary>
        /// 递归查找
        /// 从自己（go）的子节点中查找包含特定名称（参数subnode）为name的GameObject
        /// </summary>
        /// <param name="go"></param>
        /// <param name="subnode">物体名字</param>
        /// <returns></returns>
        public static GameObject FindAllGO(this Transform go, string subnode)
        {
            // Depth-first: child i is compared, then its whole subtree is searched, before child
            // i+1. The first match found is returned, and go itself is never compared.
            for (int i = 0; i < go.childCount; i++)
            {
                if (go.GetChild(i).name == subnode)
                    return go.GetChild(i).gameObject;
                else
                {
                    GameObject child = go.GetChild(i).FindAllGO(subnode);
                    if (child != null)
                        return child;
                }
            }
            return null;
        }

        /// <summary>
        /// 查找父节点下的GameObject
        /// </summary>
        /// <param name="go"></param>
        /// <param name="subnode"></param>
        /// <returns></returns>
        public static Transform ParentFind(this Transform go, string subnode)
        {
            // Requires go to have a parent; it looks up siblings of go, and go itself when the
            // name matches.
            return go.parent.Find(subnode);
        }

        public static GameObject ParentFindGO(this Transform go, string subnode)
        {
            Transform finder = go.parent.Find(subnode);
            if (finder == null)
                return null;
            return finder.gameObject;
        }
        /// <summary>
        /// 清除所有子物体
        /// </summary>
        /// <param name="go"></param>
        public static void ClearChild(this Transform go)
        {
            if (go == null)
                return;
            // Destroy is deferred to the end of the frame, so the children stay attached and
            // childCount still counts them until then.
            for (int i = go.childCount - 1; i >= 0; i--)
            {
                UnityEngine.Object.Destroy(go.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// 以下扩展方法只能是继承自Transform的对象调用
        /// 比如：GameObject的transform成员变量，登录界面的transform等等
        /// </summary>
        /// <param name="trans"></param>
        public static void ToLocalDefault(this Transform trans)
        {
            // Resets to the identity local transform, with zero position, unit scale and no
            // rotation.
            trans.localPosition = Vector3.zero;
            trans.localScale = Vector3.one;
            trans.localRotation = Quaternion.identity;
        }

        //------------设置localPosition---------------
        public static void SetLocalPos(this Transform trans, Vector3 v3)
        {
            trans.localPosition = v3;
        }

        public static void SetLocalPos(this Transform trans, float x, float y, float z)
        {
            trans.localPosition = new Vector3(x, y, z);
        }

        public static void SetLocalPosX(this Transform trans, float x)
        {
            // The copy, change and assign pattern is needed because localPosition returns a copy.
            Vector3 temp = trans.localPosition;
            temp.x = x;
            trans.localPosition = temp;
        }

        public static void SetLocalPosY(this Transform trans, float y)
        {
            Vector3 temp = trans.localPosition;
            temp.y = y;
            trans.localPosition = temp;
        }

        public static void SetLocalPosZ(this Transform trans, float z)
        {
            Vector3 temp = trans.localPosition;
            temp.z = z;
            trans.localPosition = temp;
        }

        public static void SetLocalPosXZ(this Transform trans, float x, float z)
        {
            Vector3 temp = trans.localPosition;
            temp.x = x;
            temp.z = z;
            trans.localPosition = temp;
        }

        public static void SetLocalPosXY(this Transform trans, float x, float y)
        {
            Vector3 temp = trans.localPosition;
            temp.x = x;
            temp.y = y;
            trans.localPosition = temp;
        }

        //--------在当前localPosition下增加值----------
        public static void AddLocalPos(this Transform trans, Vector3 v3)
        {
            // The offset is added in parent space, unlike AddPos, which works in world space.
            trans.localPosition = trans.localPosition + v3;
        }

        public static void AddLocalPos(this Transform trans, float x, float y, float z)
        {
            trans.localPosition = trans.localPosition + new Vector3(x, y, z);
        }

        public static void AddLocalPosX(this Transform trans, float x)
        {
            Vector3 temp = trans.localPosition;
            temp.x = temp.x + x;
            trans.localPosition = temp;
        }

        public static void AddLocalPosY(this Transform trans, float y)
        {
            Vector3 temp = trans.localPosition;
            temp.y = temp.y + y;
            trans.localPosition = temp;
        }

        public static void AddLocalPosZ(this Transform trans, float z)
        {
            Vector3 temp = trans.localPosition;
            temp.z = temp.z + z;
            trans.localPosition = temp;
        }

        public static void AddLocalPosXZ(this Transform trans, float x, float z)
        {
            Vector3 temp = trans.localPosition;
            temp.x = temp.x + x;
            temp.z = temp.z + z;
            trans.localPosition = temp;
        }

        //---------------设置position---------------
        public static void SetPos(this Transform trans, Vector3 v3)
        {
            // The following setters work in world space, so the result depends on the parents'
            // transforms.
            trans.position = v3;
        }

        public static void SetPos(this Transform trans, float x, float y, float z)
        {
            trans.position = new Vector3(x, y, z);
        }

        public static void SetPosX(this Transform trans, float x)
        {
            Vector3 temp = trans.position;
            temp.x = x;
            trans.position = temp;
        }

        public static void SetPosY(this Transform trans, float y)
        {
            Vector3 temp = trans.position;
            temp.y = y;
            trans.position = temp;
        }

        public static void SetPosZ(this Transform trans, float z)
        {
            Vector3 temp = trans.position;
            temp.z = z;
            trans.position = temp;
        }

        public static void SetPosXZ(this Transform trans, float x, float z)
        {
            Vector3 temp = trans.position;
            temp.x = x;
            temp.z = z;
            trans.position = temp;
        }

        //--------------增加position值--------------
        public static void AddPos(this Transform trans, Vector3 v3)
        {
            trans.position = trans.position + v3;
        }

        public static void AddPos(this Transform trans, float x, float y, float z)
        {
            trans.position = trans.position + new Vector3(x, y, z);
        }

        public static void AddPosX(this Transform trans, float x)
        {
            // The world position is read and the sum written back, so the local position changes
            // to match under a moved or scaled parent.
            Vector3 temp = trans.position;
            temp.x = temp.x + x;
            trans.position = temp;
        }

        public static void AddPosY(this Transform trans, float y)
        {
            Vector3 temp = trans.position;
            temp.y = temp.y + y;
            trans.position = temp;
        }

        public static void AddPosZ(this Transform trans, float z)
        {
            Vector3 temp = trans.position;
            temp.z = temp.z + z;
            trans.position = temp;
        }

        public static void AddPosXZ(this Transform trans, float x, float z)
        {
            Vector3 temp = trans.position;
            temp.x = temp.x + x;
            temp.z = temp.z + z;
            trans.position = temp;
        }

        //-----------------设置旋转----------------
        public static void SetLocalRotation(this Transform trans, float x, float y, float z)
        {
            // Euler angles are in degrees and applied in Unity's Z, X, Y order.
            trans.localRotation = Quaternion.Euler(x, y, z);
        }

        public static void SetLocalRotationX(this Transform trans, float angle)
        {
            // The eulerAngles values read back from the quaternion fall in the range 0 to 360 and
            // may be an equivalent triple. For example, -90 reads as 270, so the untouched axes
            // can show different numbers that still mean the same rotation.
            Vector3 temp = trans.localRotation.eulerAngles;
            trans.localRotation = Quaternion.Euler(angle, temp.y, temp.z);
        }

        public static void SetLocalRotationY(this Transform trans, float angle)
        {
            Vector3 temp = trans.localRotation.eulerAngles;
            trans.localRotation = Quaternion.Euler(temp.x, angle, temp.z);
        }

        public static void SetLocalRotationZ(this Transform trans, float angle)
        {
            Vector3 temp = trans.localRotation.eulerAngles;
            trans.localRotation = Quaternion.Euler(temp.x, temp.y, angle);
        }

        //------------------设置缩放--------------
        public static void SetScale(this Transform trans, float x, float y, float z)
        {
            // All three components are replaced, which is the same as assigning a new vector.
            Vector3 temp = trans.localScale;
            temp.x = x;
            temp.y = y;
            temp.z = z;
            trans.localScale = temp;
        }

        public static void SetScaleX(this Transform trans, float x)
        {
            // Only the local scale is changed; lossy world scale still includes the parents'
            // scale.
            Vector3 temp = trans.localScale;
            temp.x = x;
            trans.localScale = temp;
        }

        public static void SetScaleY(this Transform trans, float y)
        {
            Vector3 temp = trans.localScale;
            temp.y = y;
            trans.localScale = temp;
        }

        public static void SetScaleZ(this Transform trans, float z)
        {
            Vector3 temp = trans.localScale;
            temp.z = z;
            trans.localScale = temp;
        }

    }

}
