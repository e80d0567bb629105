/*
 * Gives a GameObject a sorting layer and order taken from the nearest ViewSorting above it in the
 * hierarchy, adding `order` to that parent's base order. UI objects get a Canvas, and optionally a
 * GraphicRaycaster, whose sorting is overridden. For other objects the values are written to every
 * child Renderer, and active SpriteMasks beneath are set to the same layer and order. Enabling and
 * disabling also keep a count of sorting renderers in the view layers, paired through the `added`
 * flag so the component is counted at most once.
 */
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;

namespace LuaFramework {
public class Sorting : MonoBehaviour {
    public const int ORDER_MAX = 100;

    /// <summary>
    /// Offset added to the parent ViewSorting's sortingOrder; when no ViewSorting is found it is
    /// not used.
    /// </summary>
    public int order = 1;
    public bool isUI;
    public bool raycaster;

    bool added;// 是否已经被加到渲染器列表中去

    Canvas cvs;
    GraphicRaycaster gr;

    /// <summary>
    /// Set only when this component created the Canvas or raycaster itself, so OnDestroy removes
    /// just those and leaves components that were already there.
    /// </summary>
    bool addCvs;
    bool addGr;

    /// <summary>
    /// Set when sorting was applied while the object was inactive in the hierarchy; OnEnable then
    /// turns on overrideSorting once and clears the flag.
    /// </summary>
    bool overrideSortingOnEnable;
    


    void OnEnable() {
        if (!added) {
            Facade.Instance.viewCore.GetViewLayers().AddSortingRenderer();
            added = true;
        }
        if (overrideSortingOnEnable){
            cvs.overrideSorting = true;
            overrideSortingOnEnable = false;
        }
    }

    void OnDisable() {
        // The decrement is skipped when no Facade instance exists, and added then stays true.
        if (added && Facade.hasInstance) {
            LuaFramework.Facade.Instance.viewCore.GetViewLayers().SubSortingRenderer();
            added = false;
        }
    }

    void OnDestroy() {
        if (addCvs && cvs != null){
            Destroy(cvs);
        }
        if (addGr && gr != null){
            Destroy(gr);
        }
    }

    void Start() {
        UpdateSorting();
    }

    /// <summary>
    /// Re-applies sorting at once, so changes to order made after Start take effect.
    /// </summary>
    public void SetOrder(int order){
        this.order = order;
        UpdateSorting();
    }

    void UpdateSorting() {
        ViewSorting viewSorting = GetComponentInParent<ViewSorting>();
        if (viewSorting != null){
            // Example: a parent ViewSorting with sortingOrder 200 and order 1 gives 201 on that
            // parent's layer.
            SetSorting(viewSorting.sortingLayerName, viewSorting.sortingOrder + order );
        }else{
            ViewLayer viewLayer = GetComponentInParent<ViewLayer>();
            if (viewLayer != null) {
                //在没有ViewSorting的节点里 但是有ViewLayer的节点里 ，在当前ViewLayer的最底层,sortingOrder为0，防止出现在后面
                SetSorting(viewLayer.sortingLayerName, 0);
                Debug.LogError(string.Format("no viewSorting in parent,name={0},parent.name={1},added={2} sortingRendererCount={3}", this.gameObject.name, (gameObject.transform != null && gameObject.transform.parent!=null? gameObject.transform.parent.name:"root"), this.added+"", Facade.Instance.viewCore.GetViewLayers().GetSortingRendererCount()));
            } else {
                //在没有ViewSorting的节点里 而且也没有ViewLayer的节点里 ，在最底层
                Debug.LogError(string.Format("no viewSorting and no viewlayer in parent,name={0},parent.name={1},added={2} sortingRendererCount={3}",this.gameObject.name, gameObject.transform != null && gameObject.transform.parent != null? gameObject.transform.parent.name:"root",this.added + "", Facade.Instance.viewCore.GetViewLayers().GetSortingRendererCount()));
            }
        }
    }

    /// <summary>
    /// Both branches end in SetSpriteMask with the same layer and order.
    /// </summary>
    void SetSorting(string sortingLayerName, int sortingOrder){
        if (isUI){
            Canvas localCvs = GetComponent<Canvas>();
            if (localCvs == null){
                // A Canvas added here is recorded through addCvs, so it is destroyed together with
                // this component.
                localCvs = gameObject.AddComponent<Canvas>();
                addCvs = true;
            }else{
                localCvs.overrideSorting = true;
            }
            this.cvs = localCvs;
            if (raycaster){
                gr = GetComponent<GraphicRaycaster>();
                if (gr == null){
                    gr = gameObject.AddComponent<GraphicRaycaster>();
                    addGr = true;
                }
            }

            // overrideSorting is set now only if the object is active in the hierarchy; otherwise
            // it waits for OnEnable through overrideSortingOnEnable.
            if (gameObject.activeInHierarchy){
                localCvs.overrideSorting = true;
            }else{
                overrideSortingOnEnable = true;
            }
            localCvs.sortingLayerName = sortingLayerName;
            localCvs.sortingOrder = sortingOrder;
        }else{
            // Passing true includes inactive children, so renderers that are enabled later already
            // carry the sorting.
            Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
            foreach (Renderer renderer in renderers){
                renderer.sortingLayerName = sortingLayerName;
                renderer.sortingOrder = sortingOrder;
            }
        }
        SetSpriteMask(sortingLayerName, sortingOrder);
    }

    void SetSpriteMask(string sortingLayerName, int sortingOrder){
        if (string.IsNullOrEmpty(sortingLayerName)){
            return;
        }
        int id = SortingLayer.NameToID(sortingLayerName);
        // Without the true flag only active masks are found, unlike the renderer search above.
        SpriteMask[] spriteMasks = GetComponentsInChildren<SpriteMask>();
        for (int i = 0; i < spriteMasks.Length; i++){
            spriteMasks[i].isCustomRangeActive = true;
            spriteMasks[i].frontSortingLayerID = id;
            spriteMasks[i].frontSortingOrder = sortingOrder;
            spriteMasks[i].backSortingLayerID = id;
            // With order 201 the mask's custom range runs from back order 200 to front order 201
            // on the same layer.
            spriteMasks[i].backSortingOrder = sortingOrder - 1;
        }
    }
}
}
