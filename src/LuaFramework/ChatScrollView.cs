using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LuaFramework
{
    /// <summary>
    /// A chat list whose rows differ in height. Rows are clones of itemModel under the ScrollRect's
    /// content: the first at startOffSet (right and down from the content's top-left corner, its
    /// pivot), each next one itemSpace below the one before; none is lower than minItemHeight. A
    /// row is made, and filled through InitItemCallBack(row, index), in the Update after it was
    /// added, so a callback set just after Init fills the first rows too.
    /// </summary>
    public class ChatScrollView : MonoBehaviour
    {
        /// <summary>Where a text row is measured: its Text's preferred height is the row's.</summary>
        public RectTransform checkItem;
        public ScrollRect scrollRect;
        public RectTransform itemModel;
        public float minItemHeight;
        public Vector2 startOffSet;
        public float itemSpace;
        public Delegates.NotifierGOInt InitItemCallBack;

        readonly List<float> heights = new List<float>();
        readonly List<GameObject> rows = new List<GameObject>();

        /// <summary>
        /// Starts over with rows of these heights; none for null.
        /// </summary>
        public void Init(List<int> initList)
        {
            Clear();
            if (initList != null)
            {
                initList.ForEach(Add);
            }
        }

        /// <summary>
        /// Starts over with a row for each text.
        /// </summary>
        public void Init(List<string> list)
        {
            Clear();
            list.ForEach(Add);
        }

        public void Add(int variant)
        {
            heights.Add(Mathf.Max(minItemHeight, variant));
        }

        /// <summary>
        /// Adds a row as high as the text is in checkItem.
        /// </summary>
        public void Add(string variant)
        {
            Text text = checkItem.gameObject.GetComponentInChildren<Text>();
            text.text = variant;
            heights.Add(Mathf.Max(minItemHeight, text.preferredHeight));
        }

        void Update()
        {
            for (int index = rows.Count; index < heights.Count; index++)
            {
                RectTransform row = (RectTransform)Instantiate(itemModel, scrollRect.content);
                row.name = index.ToString();
                scrollRect.content.sizeDelta = new Vector2(scrollRect.content.sizeDelta.x, startOffSet.y + Top(index) + heights[index]);
                row.sizeDelta = new Vector2(row.sizeDelta.x, heights[index]);
                row.localPosition = new Vector3(startOffSet.x, -(startOffSet.y + Top(index)), 0);
                row.gameObject.SetActive(true);
                rows.Add(row.gameObject);
                if (InitItemCallBack != null)
                {
                    InitItemCallBack(row.gameObject, index);
                }
            }
        }

        /// <summary>
        /// How far below the first row's top row index starts.
        /// </summary>
        float Top(int index)
        {
            float top = 0;
            for (int i = 0; i < index; i++)
            {
                top += heights[i] + itemSpace;
            }
            return top;
        }

        void Clear()
        {
            rows.ForEach(Destroy);
            rows.Clear();
            heights.Clear();
        }
    }
}
