/*
 * Gives one UI object its own Canvas with overridden sorting so it can be ordered against other
 * renderers. SetSorting with a layer name adds a Canvas and a GraphicRaycaster once and updates
 * the layer and order. A null name removes both components and this component. overrideSorting is
 * set right away only when the object is active in the hierarchy; otherwise it is applied on the
 * next OnEnable.
 */
using UnityEngine;
using UnityEngine.UI;


namespace LuaFramework
{
    class ViewSorting : MonoBehaviour{

        public string sortingLayerName;
        public int sortingOrder;

        Canvas cvs;
        GraphicRaycaster gr;
        bool overrideSortingOnEnable;

        public void SetSorting(string sortingLayerName, int sortingOrder) {
            this.sortingLayerName = sortingLayerName;
            this.sortingOrder = sortingOrder;
            UpdateSorting();
        }

        void OnEnable() {
            // Applies the overrideSorting that was deferred while the object was inactive, and
            // does so only once.
            if (overrideSortingOnEnable) {
                cvs.overrideSorting = true;
                overrideSortingOnEnable = false;
            }
        }

        void UpdateSorting() {
            if (sortingLayerName != null) {
                //没有Canvas才添加
                if (cvs == null) {
                    // The Canvas and GraphicRaycaster are added only when this component has none
                    // yet, so repeated calls just update the layer and order.
                    cvs = gameObject.AddComponent<Canvas>();
                    gr = gameObject.AddComponent<GraphicRaycaster>();
                    if (gameObject.activeInHierarchy) {
                        cvs.overrideSorting = true;
                    } else {
                        overrideSortingOnEnable = true;
                    }
                }

                cvs.sortingLayerName = sortingLayerName;
                cvs.sortingOrder = sortingOrder;
            } else if (cvs != null) {
                // The raycaster is destroyed before the Canvas because GraphicRaycaster requires a
                // Canvas. This component also removes itself, so the next AddSorting adds a new
                // one.
                Destroy(gr);
                Destroy(cvs);
                Destroy(this);
            }
        }
    }
}
