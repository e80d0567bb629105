/*
 * Keeps a vertical scrolling list of grid rows with only about a screen's worth of row objects,
 * recycling them through a pool as the content scrolls. It can open a toolbar under a selected
 * row, pushing the rows below it down. InitList must run first: it creates the collections, works
 * out the row counts, builds the first rows and hooks the scroll event. Scrolling calls
 * OnValueChanged, which finds the top row and lets SetUpdateRectItem keep, create or pool rows.
 * Row clicks go to OnClickItem, which starts the MoveItems coroutine to open, move or close the
 * toolbar with DOTween animations. ResetList rebuilds the list for a new item count.
 */
using System.Collections;
using System.Collections.Generic;
using static LuaFramework.Delegates;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ScrollViewWithBar : MonoBehaviour {
    /// <summary>
    /// Length in seconds of row slides and the toolbar height tween. MoveItems waits this long
    /// before its next step.
    /// </summary>
    public const float ITEM_MOVE_TIME = 0.15f;
    public const float TOOLBAR_SHOW_TIME = 0.3f;
    public NotifierGOInt SetItemCallBack = null;
    public NotifierIntInt SetGridClickBack = null;
    public RectTransform scrollView;
    public ScrollRect scrollRect;
    public GameObject selectIcon;
    public GameObject toolbar;
    public GameObject itemGO;

    private CanvasGroup toolbarCanvasGroup;
    private Vector2 toolbarVector2;

    public int oneLineItemNum;
    public int initialItemNum;
    public int oneLineHeight;
    public int toolBarHeight;
    public int visibleHeight;
    public int itemHeightSpace;

    /// <summary>
    /// Rows currently placed, keyed by row index. freeItemList holds inactive rows waiting for
    /// reuse.
    /// </summary>
    private Dictionary<int, GameObject> showItemList;
    private Queue<GameObject> freeItemList;

    /// <summary>
    /// A value of -1 means no row or grid is selected.
    /// </summary>
    private int _selectIndex = -1;
    private int _selectGridIndex = -1;

    private int itemsTotal = 0;
    /// <summary>
    /// canShowRows is how many rows are kept placed for the viewport. haveRows is the number of
    /// rows the content holds, and topIndex is the first row in view.
    /// </summary>
    private int canShowRows = 0;
    private int haveRows = 0;
    private int showRows = 0;
    private int topIndex = 0;

    public bool moveToolBar = true;

    /// <summary>
    /// While true, every row below selectIndex is offset by toolBarHeight, and the content is
    /// taller by the same amount.
    /// </summary>
    private bool showBar = false;

    private int selectIndex
    {
        set { _selectIndex = value; }
        get { return _selectIndex; }
    }

    private int selectGridIndex
    {
        set { _selectGridIndex = value; }
        get { return _selectGridIndex; }
    }

    private object selectItem;

    private int additemnum = 0;

    public void InitList(int count)
    {
        itemsTotal = count;
        showItemList = new Dictionary<int, GameObject>();
        freeItemList = new Queue<GameObject>();
        toolbarCanvasGroup = toolbar.transform.GetComponent<CanvasGroup>();
        toolbarVector2 = toolbar.GetComponent<RectTransform>().sizeDelta;
        toolbar.transform.GetComponent<CanvasGroup>();
        CheckHaveRows();
        CheckCanShowRows();
        InitItems();
        AddScrollRectListener();
    }

    private void CheckHaveRows()
    {
        // Rows needed are itemsTotal divided by oneLineItemNum, rounded up. With 10 items at 4 per
        // line that is 3 rows. With initialItemNum 5, additemnum is 2 and haveRows is 5. With
        // initialItemNum 2, haveRows stays 3. So haveRows is never below initialItemNum or the
        // rows needed.
        additemnum = initialItemNum - (itemsTotal / oneLineItemNum + ((itemsTotal % oneLineItemNum > 0) ? 1 : 0));
        if (additemnum >= 1)
        {
            haveRows = itemsTotal / (oneLineItemNum) + ((itemsTotal % (oneLineItemNum) > 0) ? 1 : 0) + additemnum;
        }
        else
        {
            haveRows = itemsTotal / (oneLineItemNum) + ((itemsTotal % (oneLineItemNum) > 0) ? 1 : 0);
        }
    }

    private void CheckCanShowRows()
    {
        // With visibleHeight 600, row height 100 and spacing 20: 600 / 120 = 5, plus 2 gives 7.
        // The two extra rows cover rows that are only partly visible at the top and bottom.
        canShowRows = (visibleHeight + (showBar ? toolBarHeight : 0)) / (oneLineHeight + itemHeightSpace) + 2;
    }

    private void InitItems()
    {
        // Rows are created from index 0 without any toolbar offset.
        showRows = haveRows < canShowRows ? haveRows : canShowRows; ;
        SetScrollViewHeight(false);
        if (showRows > 0)
        {
            for (int i = 0; i < showRows; i++)
            {
                CreateItem(i);
            }
        }
    }

    private void AddScrollRectListener()
    {
        scrollRect.onValueChanged.RemoveAllListeners();
        scrollRect.onValueChanged.AddListener(OnValueChanged);
    }

    private void OnValueChanged(Vector2 vt2)
    {
        float vtValue = vt2.y;
        if (vtValue > 1)
        {
            vtValue = 1;
        }
        else if (vtValue < 0)
        {
            vtValue = 0;
        }
        // The toolbar height is taken off while the bar is open. With anchoredPosition.y 250, bar
        // closed and a pitch of 120, the top row is 250 / 120 = 2 (integer division).
        int anchorY = Mathf.FloorToInt(scrollView.anchoredPosition.y) - (showBar ? toolBarHeight : 0);
        int index = Mathf.FloorToInt((anchorY < 0 ? 0 : anchorY) / (oneLineHeight + itemHeightSpace));
        // Rows are rebuilt only when the top row changes, not on every scroll event.
        if (topIndex == index)
        {
            return;
        }
        topIndex = index;
        CheckCanShowRows();
        SetUpdateRectItem(topIndex);
    }

    private void SetUpdateRectItem(int index)
    {
        int endIndex = index + canShowRows;
        Dictionary<int, GameObject> oldItemDic = showItemList;
        showItemList = new Dictionary<int, GameObject>();
        // Rows still in range keep their object; their old entry is set to null so the loop below
        // does not pool them.
        for (int i = index; i < endIndex; i++)
        {
            if (i >= haveRows)
            {
                continue;
            }
            if (oldItemDic.ContainsKey(i) && oldItemDic[i] != null)
            {
                showItemList[i] = oldItemDic[i];
                oldItemDic[i] = null;
            }
            else
            {
                CreateItem(i);
            }
        }
        // Rows that left the range are pooled only after the loop above has run. New rows in the
        // same pass therefore come from the earlier pool or from Instantiate.
        foreach (var key in oldItemDic.Keys)
        {
            if (oldItemDic[key] != null)
            {
                freeItemList.Enqueue(oldItemDic[key]);
                oldItemDic[key].SetActive(false);
            }
        }
        oldItemDic = null;
    }

    private void CreateItem(int index)
    {
        GameObject itemRow = GetOneFreeItem();
        itemRow.transform.SetParent(scrollView.transform);
        // With index 3, a pitch of 120, the bar open on row 1 and toolBarHeight 80: y = -360 - 80
        // = -440.
        itemRow.transform.localPosition = new Vector3(0, -index * (oneLineHeight + itemHeightSpace) - GetToolbarHeight(index), 0);
        itemRow.transform.localScale = Vector3.one;
        // The row's name is set to its index.
        itemRow.name = index.ToString();
        itemRow.SetActive(true);

        SVRowItem svRowItem = itemRow.GetComponent<SVRowItem>();
        svRowItem.rowIndex = index;
        svRowItem.showNum = oneLineItemNum;
        // Wiring listeners before assigning the callbacks works because the lambdas read the
        // fields when clicked.
        svRowItem.AddGridClickListener();
        svRowItem.itemClickCallback = OnClickItem;
        svRowItem.itemClickGrid = SelectGrid;
        if (SetItemCallBack != null)
        {
            SetItemCallBack(itemRow, index);
        }
        showItemList[index] = itemRow;
    }

    private int GetToolbarHeight(int index)
    {
        if (index > selectIndex && showBar)
        {
            return toolBarHeight;
        }
        return 0;
    }

    private GameObject GetOneFreeItem()
    {
        GameObject itemRow;
        if (freeItemList.Count > 0)
        {
            itemRow = freeItemList.Dequeue();
        }
        else
        {
            itemRow = Instantiate(itemGO);
        }
        return itemRow;
    }

    public void SelectGrid(object go)
    {
        selectItem = go;
    }

    public void OnClickItem(int rowIndex, int gridIndex)
    {
        // gridIndex starts at 1, so row 2, grid 3 with 4 per line gives 11. Clicks on padding
        // cells past itemsTotal do nothing.
        int itemIndex = rowIndex * oneLineItemNum + gridIndex;
        if (itemIndex <= itemsTotal)
        {
            StartCoroutine(MoveItems(rowIndex, gridIndex));
            if (SetGridClickBack != null)
            {
                SetGridClickBack(rowIndex, gridIndex);
            }
        }
    }

    /// <summary>
    /// selectItem was already set by SelectGrid, because a row reports the grid object before
    /// calling OnClickItem.
    /// </summary>
    private IEnumerator MoveItems(int rowIndex, int gridIndex)
    {
        if (showBar)
        {
            // Same row: clicking the same grid again closes the bar. Clicking another grid only
            // moves the select icon.
            if (rowIndex == selectIndex)
            {
                if (gridIndex == selectGridIndex)
                {
                    HideToolbar();
                    CloseMove();
                    yield return new WaitForSeconds(ITEM_MOVE_TIME);
                    SetScrollViewHeight(false);
                    // showBar is cleared only after the wait, so scrolling during the close still
                    // counts the toolbar.
                    showBar = false;
                }
                else
                {
                    showBar = true;
                    selectGridIndex = gridIndex;
                    selectIcon.transform.position = (selectItem as GameObject).transform.position;
                }
            }
            else
            {
                HideToolbar();
                // Rows between the old and the new selection slide, so the gap closes at the old
                // row and opens under the clicked row.
                if (rowIndex > selectIndex)
                {
                    MoveUp(rowIndex);
                }
                else
                {
                    MoveDown(rowIndex);
                }
                yield return new WaitForSeconds(ITEM_MOVE_TIME);
                selectGridIndex = gridIndex;
                selectIndex = rowIndex;
                ShowToolBar();
                showBar = true;
            }
        }
        else
        {
            selectGridIndex = gridIndex;
            selectIndex = rowIndex;
            SetScrollViewHeight(true);
            OpenMove();
            // Set before the wait so that scroll handling and newly created rows use the toolbar
            // offset during the open animation.
            showBar = true;
            yield return new WaitForSeconds(ITEM_MOVE_TIME);
            ShowToolBar();
            showBar = true;
        }
    }

    private void HideToolbar()
    {
        selectIcon.SetActive(false);
        toolbar.transform.DOKill();
        toolbarCanvasGroup.alpha = 0;
        toolbar.gameObject.SetActive(false);
    }

    private void ShowToolBar()
    {
        selectIcon.transform.position = (selectItem as GameObject).transform.position;
        selectIcon.SetActive(true);
        toolbar.transform.DOKill();

        // Centred in the gap under the selected row. With selectIndex 1, a pitch of 120 and
        // toolBarHeight 80: -240 - 40 = -280.
        toolbar.transform.localPosition = new Vector3(0, -(selectIndex + 1) * (oneLineHeight + itemHeightSpace) - toolBarHeight * 0.5f);
        if (moveToolBar)
        {
            MoveINVisible();
        }
        if (toolbarCanvasGroup.alpha > 0)
        {
            toolbarCanvasGroup.alpha = 0;
        }
        toolbar.gameObject.SetActive(true);
        toolbarCanvasGroup.DOFade(1, TOOLBAR_SHOW_TIME);

        // The height starts at 0 and grows to the size stored in InitList while the alpha fades up
        // to 1.
        toolbar.GetComponent<RectTransform>().sizeDelta = new Vector2(toolbar.GetComponent<RectTransform>().sizeDelta.x, 0);
        toolbar.GetComponent<RectTransform>().DOSizeDelta(toolbarVector2, ITEM_MOVE_TIME);
    }

    private void MoveINVisible()
    {
        // Scrolls only if the toolbar's bottom falls below the viewport. With a row height of 100,
        // selectIndex 5, toolBarHeight 80, visibleHeight 500 and initialItemNum 5: 680 > 500, so
        // anchorPos = 600 + 100 + 1 * 0 - 80 = 620.
        if (oneLineHeight * (selectIndex + 1) + toolBarHeight > visibleHeight)
        {
            int anchorPos = oneLineHeight * (selectIndex + 1) + oneLineHeight + (selectIndex / initialItemNum) * (visibleHeight - oneLineHeight * initialItemNum) - toolBarHeight;
            scrollView.DOAnchorPos(new Vector2(0, anchorPos), 0.5f);
        }
    }

    private void OpenMove()
    {
        // Only placed rows animate. Rows created later get the offset from GetToolbarHeight.
        foreach (int key in showItemList.Keys)
        {
            if (key > selectIndex)
            {
                showItemList[key].transform.DOKill();
                showItemList[key].transform.DOLocalMoveY(-key * (oneLineHeight + itemHeightSpace) - toolBarHeight, ITEM_MOVE_TIME);
            }
        }
    }

    private void CloseMove()
    {
        foreach (int key in showItemList.Keys)
        {
            if (key > selectIndex)
            {
                showItemList[key].transform.DOKill();
                showItemList[key].transform.DOLocalMoveY(-key * (oneLineHeight + itemHeightSpace), ITEM_MOVE_TIME);
            }
        }
    }

    private void MoveUp(int rowIndex)
    {
        foreach (int key in showItemList.Keys)
        {
            // Moving the selection downward: rows after the old selection, up to the clicked row,
            // lose their offset.
            if (key > selectIndex && key <= rowIndex)
            {
                showItemList[key].transform.DOKill();
                showItemList[key].transform.DOLocalMoveY(-key * (oneLineHeight + itemHeightSpace), ITEM_MOVE_TIME);
            }
        }
    }

    private void MoveDown(int rowIndex)
    {
        foreach (int key in showItemList.Keys)
        {
            // Moving the selection upward: rows after the clicked row, up to the old selection,
            // gain the offset.
            if (key <= selectIndex && key > rowIndex)
            {
                showItemList[key].transform.DOKill();
                showItemList[key].transform.DOLocalMoveY(-key * (oneLineHeight + itemHeightSpace) - toolBarHeight, ITEM_MOVE_TIME);
            }
        }
    }

    /// <summary>
    /// The parameter hides the field. Five rows at a pitch of 120 give 600, or 680 with an 80-high
    /// bar.
    /// </summary>
    private void SetScrollViewHeight(bool showBar)
    {
        scrollView.sizeDelta = new Vector2(scrollView.sizeDelta.x, haveRows * (oneLineHeight + itemHeightSpace) + (showBar ? toolBarHeight : 0));
    }

    public void ResetList(int itemNum, bool resetPos = false)
    {
        ClearList();
        itemsTotal = itemNum;
        selectIndex = -1;
        selectGridIndex = -1;
        showBar = false;
        selectIcon.SetActive(false);
        CheckHaveRows();
        if (resetPos)
        {
            scrollView.anchoredPosition = Vector3.zero;
            InitItems();
        }
        else
        {
            SetScrollViewHeight(false);
            // Keeps a shrunk list from scrolling past its end, but only when the content is at
            // least as tall as the viewport.
            if (scrollView.anchoredPosition.y + visibleHeight > scrollView.sizeDelta.y)
            {
                if (visibleHeight <= scrollView.sizeDelta.y)
                {
                    scrollView.anchoredPosition = new Vector2(0, scrollView.sizeDelta.y - visibleHeight);
                }
            }
            // Resetting topIndex makes OnValueChanged rebuild the rows even if the top row is
            // unchanged.
            topIndex = -1;
            OnValueChanged(Vector2.zero);
        }
    }

    private void ClearList()
    {
        // Every placed row is pooled and hidden, and the dictionary is emptied, so rows are
        // rebuilt from the pool.
        foreach (var go in showItemList.Values)
        {
            freeItemList.Enqueue(go);
            go.SetActive(false);
        }
        showItemList.Clear();
        selectIcon.SetActive(false);
        toolbar.gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        SetItemCallBack = null;
        // The scroll listener added by AddScrollRectListener is removed with the list.
        scrollRect.onValueChanged.RemoveAllListeners();
    }
}
