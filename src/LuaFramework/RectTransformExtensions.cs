using UnityEngine;
namespace LuaFramework
{
    /// <summary>
    /// These helpers write sizeDelta directly. With stretched anchors, sizeDelta is the size beyond
    /// the anchor rectangle, not the full size.
    /// </summary>
    public static class RectTransformExtensions
    {


        /// <summary>
        /// 增加宽度。
        /// </summary>
        /// <param name="rectTransform"></param>
        /// <param name="width">增加的宽度，可以为负。</param>
        public static void AddWidth(this UnityEngine.RectTransform rectTransform, float width)
        {
            // Only x changes. y is read back so the height is kept, and a negative width shrinks
            // the rect.
            rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x + width, rectTransform.sizeDelta.y);
        }
        /// <summary>
        /// 增加高度。
        /// </summary>
        /// <param name="rectTransform"></param>
        /// <param name="height">增加的高度，可以为负。</param>
        public static void AddHeight(this UnityEngine.RectTransform rectTransform, float height)
        {
            rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, rectTransform.sizeDelta.y + height);
        }
        /// <summary>
        /// 设置宽度。
        /// </summary>
        /// <param name="rectTransform"></param>
        /// <param name="width">宽度值。</param>
        public static void SetWidth(this UnityEngine.RectTransform rectTransform, float width)
        {
            rectTransform.sizeDelta = new Vector2(width, rectTransform.sizeDelta.y);
        }
        /// <summary>
        /// 设置高度。
        /// </summary>
        /// <param name="rectTransform"></param>
        /// <param name="height">高度值。</param>
        public static void SetHeight(this UnityEngine.RectTransform rectTransform, float height)
        {
            rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, height);
        }
        /// <summary>
        /// 设置尺寸。
        /// </summary>
        /// <param name="rectTransform"></param>
        /// <param name="w">宽度值。</param>
        /// <param name="h">高度值。</param>
        public static void SetSize(this UnityEngine.RectTransform rectTransform, float w, float h)
        {
            // Both axes are replaced, so any earlier size offset is overwritten.
            rectTransform.sizeDelta = new Vector2(w, h);
        }

    }
}
