/*
 * Reports when the user drags a ScrollRect's content past either end by more than breakBoundSpace.
 * Each drag event compares the content's anchored position with the viewport size and the margin.
 * It calls onDragBreakBound with true for the start edge and false for the end edge. The callback
 * fires on every drag event while the content stays past the limit, not once per gesture.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using LuaFramework;
public class ScrollRectDragBreak : MonoBehaviour , IDragHandler
{
    public Delegates.NotifierBool onDragBreakBound;
    public ScrollRect scrollRect;
    public bool horizontal;

    /// <summary>
    /// Overscroll distance in content units that must be exceeded before the callback fires.
    /// </summary>
    public float breakBoundSpace = 100;

    void Start ()
    {
        if (scrollRect == null)
        {
            // Falls back to a ScrollRect on the same GameObject when none is assigned in the
            // Inspector.
            scrollRect = GetComponent<ScrollRect>();
        }
    }
    public void OnDrag(PointerEventData eventData)
    {
        if (onDragBreakBound == null)
        {
            
            return;
        }

        if (horizontal)
        {
            // Content pulled right beyond the margin means the left start is overstretched.
            if(scrollRect.content.anchoredPosition.x > breakBoundSpace)
            {
                onDragBreakBound(true);
            }
            else
            {
                float contentSize = scrollRect.content.sizeDelta.x;
                if (contentSize < scrollRect.viewport.rect.size.x)//判断内容尺寸是否小于容器显示范围
                {
                    // Content shorter than the viewport is treated as viewport-sized, making the
                    // end threshold just -breakBoundSpace.
                    contentSize = scrollRect.viewport.rect.size.x;
                }//开始判断
                // E.g. content 1000, viewport 400 and margin 100 give -700, so x = -750 reports
                // the end edge.
                if (scrollRect.content.anchoredPosition.x < -contentSize + scrollRect.viewport.rect.size.x- breakBoundSpace)
                {
                    onDragBreakBound(false);
                }
            }
        }
        else
        {
            // Content pulled down beyond the margin means the top start is overstretched.
            if (scrollRect.content.anchoredPosition.y < -breakBoundSpace)
            {
                onDragBreakBound(true);
            }
            else
            {
                float contentSize = scrollRect.content.sizeDelta.y;
                if (contentSize < scrollRect.viewport.rect.size.y)//判断内容尺寸是否小于容器显示范围
                {
                    contentSize = scrollRect.viewport.rect.size.y;
                }//开始判断
                  // E.g. content 1000, viewport 400 and margin 100 give 700, so y = 750 reports
                  // the bottom edge.
                  if (scrollRect.content.anchoredPosition.y > contentSize - scrollRect.viewport.rect.size.y + breakBoundSpace)
                {
                    onDragBreakBound(false);
                }
            }
        }
    }
}
