/*
 * Camera extension that casts a ray from the camera through the current mouse position and returns
 * the first collider it hits, or null when nothing is hit.
 */
using UnityEngine;     
namespace LuaFramework
{
    /// <summary>
    /// 射线工具
    /// </summary>
    public static class CameraExtensions
    {
        /// <summary>
        /// 鼠标射线指向的目标标签。
        /// </summary>
        /// <returns>射线指向的目标。</returns>
        public static Collider GetMouseRayHitTarget(this Camera cam)
        {
            // 鼠标点击位置，从摄像机生成射线
            Vector3 mouseXY = Input.mousePosition;
            Ray ray = cam.ScreenPointToRay (mouseXY);
            // 射线检测到的碰撞体信息
            RaycastHit hitInfo;
            // With no distance or mask given, the ray is unbounded and uses the default raycast
            // layers.
            if (Physics.Raycast(ray, out hitInfo))
            {
                return hitInfo.collider;
            }

            return null;
        }
    }
}
