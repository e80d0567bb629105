/*
 * Reports whether a left click hits a named collider, but only after SetUpdataOnTarget has set a
 * target and the camera. Each click raises onHitOutTarget(true) when nothing is hit or a
 * differently named collider is hit, and raises false when the target is hit.
 */
using UnityEngine;
using static LuaFramework.Delegates;
namespace LuaFramework
{
    public class HitOutTarget : MonoBehaviour {

        public NotifierBool onHitOutTarget;
        string _targetName;

        string targetName
        {
            set { _targetName = value; }
            get { return _targetName; }
        }
        Camera cam;
        public void SetUpdataOnTarget(string name)
        {
            cam = GameObject.Find("ViewCamera").GetComponent<Camera>();
            targetName = name;
        }
        /// <summary>
        /// An empty name stops Update from checking clicks.
        /// </summary>
        public void RemvoeUpdataOnTarget()
        {
            targetName = string.Empty;
        }

        public void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (!string.IsNullOrEmpty(targetName))
                {
                    Collider hit = cam.GetMouseRayHitTarget();
                    // Matching is by the collider's object name only.
                    if (hit == null || hit.name != this.targetName)
                    {
                        if (onHitOutTarget != null)
                        {
                            onHitOutTarget(true);
                        }
                    }
                    else
                    {
                        if (onHitOutTarget != null)
                        {
                            onHitOutTarget(false);//恢复
                        }
                    }
                }
            }
        }



    }
}
