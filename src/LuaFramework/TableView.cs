using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LuaFramework
{
    /// <summary>
    /// A list or grid of cellCount cells on a ScrollRect. Only the cells in view exist: clones of
    /// itemPrefab under content, reused as it scrolls, each filled through SetItemCallBack when it
    /// comes into view. Cells go maxPerLine to a line; lines follow each other down the content
    /// (Vertical) or across it (Horizontal), cellHeightSpace or cellWidthSpace apart, after
    /// StartHeightSpace and StartWidthSpace. Positions are local to content, whose pivot is its
    /// top-left corner. The view keeps a selection of cell indices as selectionMode says.
    /// </summary>
    public class TableView : MonoBehaviour
    {
        public enum SelectionMode
        {
            Disable,
            Single,
            Multi,
        }

        /// <summary>The way the lines follow each other, and the view scrolls.</summary>
        public enum Arrangement
        {
            Horizontal,
            Vertical,
        }

        /// <summary>A move by MoveContentByIndex takes this long per line, up to its maxMoveTime.</summary>
        const float LINE_MOVE_TIME = 0.05f;

        public ScrollRect scrollRect;
        public RectTransform content;
        public GameObject itemPrefab;
        /// <summary>Path of the child of a cell that takes its clicks; empty for the cell itself.</summary>
        public string itemClickFullName = "";
        public Arrangement arrangement = Arrangement.Vertical;
        public Delegates.NotifierGOInt SetItemCallBack;
        /// <summary>(cell, index, selected) when a cell in view is selected or unselected, or comes into view.</summary>
        public Delegates.NotifierGOIntBool SetItemSelectCallBack;
        /// <summary>(cell, index) after a click has selected the cell.</summary>
        public Delegates.NotifierGOInt SetOnClickBack;
        public Delegates.Notifier InitFinish;
        /// <summary>The ScrollRect's normalized position (x, y) whenever the content moved.</summary>
        public Delegates.NotifierFloatFloat ScorllMove;
        public int maxPerLine = 1;
        public float cellWidthSpace = 100;
        public float cellHeightSpace = 100;
        public float StartWidthSpace;
        public float StartHeightSpace;
        /// <summary>Switches the ScrollRect off while the content fits in view.</summary>
        public bool CancleDragIfFits;
        public Delegates.Notifier onSelectChange;
        public SelectionMode selectionMode;
        /// <summary>In Multi mode, how many cells may be selected at once; none or less means no limit.</summary>
        public int selectionMultiMax;
        /// <summary>Selecting a selected cell again unselects it.</summary>
        public bool selectionInvertEnable;
        /// <summary>(beyondTop, beyondBottom) when the content is pulled past its start or its end, or comes back.</summary>
        public Delegates.NotifierBoolBool onBeyondChange;
        public bool beyondTop;
        public bool beyondBottom;

        readonly Dictionary<int, GameObject> shown = new Dictionary<int, GameObject>();
        readonly Stack<GameObject> free = new Stack<GameObject>();

        public int cellCount { get; private set; }

        /// <summary>The selected indices, in the order they were selected.</summary>
        public List<int> SelectedIndexs { get; set; } = new List<int>();

        /// <summary>The index selected last, or -1.</summary>
        public int SelectedIndex
        {
            get { return SelectedIndexs.Count > 0 ? SelectedIndexs[SelectedIndexs.Count - 1] : -1; }
        }

        bool vertical
        {
            get { return arrangement == Arrangement.Vertical; }
        }

        protected int PerLine
        {
            get { return Mathf.Max(1, maxPerLine); }
        }

        /// <summary>Distance from one line to the next.</summary>
        protected float Pitch
        {
            get { return vertical ? cellHeightSpace : cellWidthSpace; }
        }

        protected float StartSpace
        {
            get { return vertical ? StartHeightSpace : StartWidthSpace; }
        }

        float ViewLength
        {
            get
            {
                RectTransform view = scrollRect.viewport != null ? scrollRect.viewport : (RectTransform)scrollRect.transform;
                return vertical ? view.rect.height : view.rect.width;
            }
        }

        /// <summary>How far the content has moved from its start.</summary>
        float Scrolled
        {
            get { return vertical ? content.anchoredPosition.y : -content.anchoredPosition.x; }
        }

        float ContentLength
        {
            get { return cellCount == 0 ? 0 : Along(cellCount - 1) + Pitch; }
        }

        public void InitTableView(ScrollRect scrollRect, RectTransform content, GameObject gridPrefab)
        {
            this.scrollRect = scrollRect;
            this.content = content;
            itemPrefab = gridPrefab;
        }

        /// <summary>
        /// Shows cellcount cells from the start of the content, then raises InitFinish.
        /// </summary>
        public void InitList(int cellcount)
        {
            scrollRect.onValueChanged.RemoveAllListeners();
            scrollRect.onValueChanged.AddListener(OnScroll);
            ReLoad(cellcount, true, false);
            if (InitFinish != null)
            {
                InitFinish();
            }
        }

        /// <summary>
        /// Sets the number of cells and fills every cell in view again. resetPos takes the content
        /// back to its start (with useTween, over a tween); otherwise it stays, within the new end.
        /// </summary>
        public void ReLoad(int cellCount, bool resetPos = true, bool useTween = true)
        {
            this.cellCount = Mathf.Max(0, cellCount);
            if (SelectedIndexs.RemoveAll(i => i >= this.cellCount) > 0 && onSelectChange != null)
            {
                onSelectChange();
            }
            foreach (int index in new List<int>(shown.Keys))
            {
                Release(index);
            }
            if (resetPos || Scrolled > ContentLength - ViewLength)
            {
                MoveContentTo(resetPos ? 0 : ContentLength, useTween, 1f);
            }
            Refresh();
        }

        public void AddItem(int cellCount)
        {
            ReLoad(this.cellCount + cellCount, false, false);
        }

        public void DelItem(int delCount)
        {
            ReLoad(cellCount - delCount, false, false);
        }

        public virtual void SetPostionByIndex(int index)
        {
            MoveContentByIndex(index, false);
        }

        /// <summary>
        /// Moves the content so that cell index starts the view, as far as the content allows.
        /// Without force, a cell already wholly in view does not move it.
        /// </summary>
        public virtual void MoveContentByIndex(int index, bool useTween = true, bool force = true, float maxMoveTime = 1f)
        {
            if (index < 0 || index >= cellCount)
            {
                return;
            }
            float along = Along(index);
            if (!force && along >= Scrolled && along + Pitch <= Scrolled + ViewLength)
            {
                return;
            }
            MoveContentTo(along, useTween, maxMoveTime);
            Refresh();
        }

        public virtual Vector3 GetLocalPositionByIndex(int index)
        {
            return CellPosition(StartSpace + index / PerLine * Pitch, index % PerLine);
        }

        /// <summary>
        /// The cell in view at index, or null.
        /// </summary>
        public GameObject GetItem(int index)
        {
            GameObject item;
            shown.TryGetValue(index, out item);
            return item;
        }

        /// <summary>
        /// The cells in view, in index order.
        /// </summary>
        public List<GameObject> GetAllItem()
        {
            List<int> indices = new List<int>(shown.Keys);
            indices.Sort();
            return indices.ConvertAll(i => shown[i]);
        }

        /// <summary>
        /// The index of a cell in view, or -1.
        /// </summary>
        public int IndexOf(GameObject go)
        {
            foreach (KeyValuePair<int, GameObject> pair in shown)
            {
                if (pair.Value == go)
                {
                    return pair.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// Single mode: the cell becomes the selection. Multi mode: the cell is added, while the
        /// limit allows. With selectionInvertEnable a selected cell is unselected instead.
        /// </summary>
        public void SelectIndex(int index)
        {
            if (selectionMode == SelectionMode.Disable || index < 0 || index >= cellCount)
            {
                return;
            }
            if (SelectedIndexs.Contains(index))
            {
                if (!selectionInvertEnable)
                {
                    return;
                }
                SetSelected(index, false);
            }
            else
            {
                if (selectionMode == SelectionMode.Single)
                {
                    foreach (int old in SelectedIndexs.ToArray())
                    {
                        SetSelected(old, false);
                    }
                }
                else if (selectionMultiMax > 0 && SelectedIndexs.Count >= selectionMultiMax)
                {
                    return;
                }
                SetSelected(index, true);
            }
            if (onSelectChange != null)
            {
                onSelectChange();
            }
        }

        /// <summary>
        /// In Multi mode selects the cells from the first on, up to the limit.
        /// </summary>
        public void SelectAll()
        {
            int before = SelectedIndexs.Count;
            for (int i = 0; selectionMode == SelectionMode.Multi && i < cellCount && (selectionMultiMax <= 0 || SelectedIndexs.Count < selectionMultiMax); i++)
            {
                if (!SelectedIndexs.Contains(i))
                {
                    SetSelected(i, true);
                }
            }
            if (SelectedIndexs.Count != before && onSelectChange != null)
            {
                onSelectChange();
            }
        }

        public void SelectNone()
        {
            int before = SelectedIndexs.Count;
            foreach (int index in SelectedIndexs.ToArray())
            {
                SetSelected(index, false);
            }
            if (before > 0 && onSelectChange != null)
            {
                onSelectChange();
            }
        }

        /// <summary>
        /// Puts a ScrollRectDragBreak on the ScrollRect that calls onStartCallBack once the content
        /// is pulled more than limitDis past an end (true: the start).
        /// </summary>
        public void SetOnDragBreakBound(Delegates.NotifierBool onStartCallBack, float limitDis = 100f)
        {
            ScrollRectDragBreak dragBreak = scrollRect.GetComponent<ScrollRectDragBreak>();
            if (dragBreak == null)
            {
                dragBreak = scrollRect.gameObject.AddComponent<ScrollRectDragBreak>();
            }
            dragBreak.scrollRect = scrollRect;
            dragBreak.horizontal = !vertical;
            dragBreak.breakBoundSpace = limitDis;
            dragBreak.onDragBreakBound = onStartCallBack;
        }

        /// <summary>
        /// The position of the place-th cell of a line that starts along from the content's start.
        /// </summary>
        protected Vector3 CellPosition(float along, int place)
        {
            if (vertical)
            {
                return new Vector3(StartWidthSpace + place * cellWidthSpace, -along, 0);
            }
            return new Vector3(along, -(StartHeightSpace + place * cellHeightSpace), 0);
        }

        /// <summary>
        /// Sizes the content to its cells, and shows the cells in view and only them.
        /// </summary>
        protected virtual void Refresh()
        {
            float length = ContentLength;
            content.sizeDelta = vertical ? new Vector2(content.sizeDelta.x, length) : new Vector2(length, content.sizeDelta.y);
            if (CancleDragIfFits)
            {
                scrollRect.enabled = length > ViewLength;
            }
            float from = Scrolled, to = from + ViewLength;
            foreach (int index in new List<int>(shown.Keys))
            {
                if (index >= cellCount || !InView(index, from, to))
                {
                    Release(index);
                }
            }
            for (int i = 0; i < cellCount; i++)
            {
                if (!shown.ContainsKey(i) && InView(i, from, to))
                {
                    Show(i);
                }
            }
        }

        /// <summary>
        /// Calls onClick whenever go's Button is clicked, adding the Button if go has none.
        /// </summary>
        protected static void ListenClick(GameObject go, UnityAction onClick)
        {
            Button button = go.GetComponent<Button>();
            if (button == null)
            {
                button = go.AddComponent<Button>();
            }
            button.onClick.AddListener(onClick);
        }

        float Along(int index)
        {
            Vector3 position = GetLocalPositionByIndex(index);
            return vertical ? -position.y : position.x;
        }

        bool InView(int index, float from, float to)
        {
            float along = Along(index);
            return along + Pitch > from && along < to;
        }

        /// <summary>
        /// Moves the content to have moved along from its start, kept between the start and the
        /// end; a tween moves it over the frames to come.
        /// </summary>
        void MoveContentTo(float along, bool useTween, float maxMoveTime)
        {
            along = Mathf.Max(0, Mathf.Min(along, ContentLength - ViewLength));
            Vector2 position = vertical ? new Vector2(content.anchoredPosition.x, along) : new Vector2(-along, content.anchoredPosition.y);
            content.DOKill();
            if (useTween)
            {
                content.DOAnchorPos(position, Mathf.Min(maxMoveTime, Mathf.Abs(along - Scrolled) / Pitch * LINE_MOVE_TIME));
            }
            else
            {
                content.anchoredPosition = position;
            }
        }

        void Show(int index)
        {
            GameObject item = free.Count > 0 ? free.Pop() : NewItem();
            item.name = index.ToString();
            item.transform.localPosition = GetLocalPositionByIndex(index);
            item.SetActive(true);
            shown[index] = item;
            if (SetItemCallBack != null)
            {
                SetItemCallBack(item, index);
            }
            if (SetItemSelectCallBack != null)
            {
                SetItemSelectCallBack(item, index, SelectedIndexs.Contains(index));
            }
        }

        GameObject NewItem()
        {
            GameObject item = (GameObject)Instantiate(itemPrefab, content);
            Transform target = string.IsNullOrEmpty(itemClickFullName) ? item.transform : item.transform.Find(itemClickFullName);
            ListenClick(target.gameObject, () => OnClickItem(item));
            return item;
        }

        void Release(int index)
        {
            GameObject item = shown[index];
            shown.Remove(index);
            item.SetActive(false);
            free.Push(item);
        }

        void SetSelected(int index, bool selected)
        {
            if (selected)
            {
                SelectedIndexs.Add(index);
            }
            else
            {
                SelectedIndexs.Remove(index);
            }
            GameObject item;
            if (shown.TryGetValue(index, out item) && SetItemSelectCallBack != null)
            {
                SetItemSelectCallBack(item, index, selected);
            }
        }

        void OnClickItem(GameObject item)
        {
            int index = IndexOf(item);
            if (index < 0)
            {
                return;
            }
            SelectIndex(index);
            if (SetOnClickBack != null)
            {
                SetOnClickBack(item, index);
            }
        }

        void OnScroll(Vector2 position)
        {
            Refresh();
            if (ScorllMove != null)
            {
                ScorllMove(position.x, position.y);
            }
            float scrolled = Scrolled;
            bool top = scrolled < 0, bottom = scrolled > Mathf.Max(0, ContentLength - ViewLength);
            if (top != beyondTop || bottom != beyondBottom)
            {
                beyondTop = top;
                beyondBottom = bottom;
                if (onBeyondChange != null)
                {
                    onBeyondChange(top, bottom);
                }
            }
        }

        void OnDestroy()
        {
            if (scrollRect != null)
            {
                scrollRect.onValueChanged.RemoveAllListeners();
            }
        }
    }
}
