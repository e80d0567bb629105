/*
 * Fakes a sliced, filled image by resizing the rect instead of changing the sprite's fill. Awake
 * moves the pivot to the edge the bar shrinks toward and records the full length. The fillAmount
 * setter then sets the width or height to that length times the clamped value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LuaFramework
{
    public class ImageSliceFilled : MonoBehaviour
    {

        public enum  Method
        {
            Horizontal_Left,
            Horizontal_Right,
            Vertical_Top,
            Vertical_Bottom
        }
        public Method method;
        Image image;
        /// <summary>
        /// Captured once in Awake, so later changes to the rect size are not reflected in fills.
        /// </summary>
        float fullLength;

        void Awake()
        { 
            image = GetComponent<Image>();
            switch (method)
            {
                case Method.Horizontal_Left:
                    fullLength = image.rectTransform.rect.width;
                    // The pivot is moved to the left edge so that shrinking the width pulls the
                    // right edge in.
                    if (image.rectTransform.pivot.x != 0)
                    { 
                        float old = image.rectTransform.pivot.x;
                        image.rectTransform.pivot = new Vector2(0, image.rectTransform.pivot.y);
                        // The position is shifted to offset the pivot change. For example, width
                        // 200 and old pivot x 0.5 give x + (0 - 0.5) * 200, which is x - 100.
                        image.transform.SetLocalPosX(image.transform.localPosition.x + (0 - old) * image.rectTransform.rect.width);
                    }
                    break;
                case Method.Horizontal_Right:
                    fullLength = image.rectTransform.rect.width;
                    if (image.rectTransform.pivot.x != 1f)
                    {
                        float old = image.rectTransform.pivot.x;
                        image.rectTransform.pivot = new Vector2(1, image.rectTransform.pivot.y);
                        // Same compensation toward the right edge, for example (1 - 0.5) * 200
                        // adds 100.
                        image.transform.SetLocalPosX(image.transform.localPosition.x + (1 - old) * image.rectTransform.rect.width);
                    }
                    break;
                case Method.Vertical_Top:
                    fullLength = image.rectTransform.rect.height;
                    if (image.rectTransform.pivot.y != 1f)
                    {
                        float old = image.rectTransform.pivot.y;
                        image.rectTransform.pivot = new Vector2(image.rectTransform.pivot.x, 1);
                        // The vertical case works the same way with the height and the top edge.
                        image.transform.SetLocalPosY(image.transform.localPosition.y + (1 - old) * image.rectTransform.rect.height);

                    }
                    break;
                case Method.Vertical_Bottom:
                    fullLength = image.rectTransform.rect.height;
                    if (image.rectTransform.pivot.y != 0f)
                    {
                        float old = image.rectTransform.pivot.y;
                        image.rectTransform.pivot = new Vector2(image.rectTransform.pivot.x, 0);
                        image.transform.SetLocalPosY(image.transform.localPosition.y + (0 - old) * image.rectTransform.rect.height);
                    }
                    break;
            }
        }

        /// <summary>
        /// Starts at 1, so setting 1 before any other value returns early and leaves the size
        /// unchanged.
        /// </summary>
        float _v = 1;

        public float fillAmount
        {
            set
            {
                // The equality test runs before clamping, so out-of-range values that clamp to the
                // current value still resize.
                if (_v == value)
                    return;
                // The value is clamped to the range 0 to 1.
                if (value < 0)
                    value = 0f;
                else if (value > 1f)
                    value = 1f;
                _v = value;
                switch (method)
                {
                    case Method.Horizontal_Left:
                    case Method.Horizontal_Right:
                        // For example, fullLength 200 and a value of 0.25 give a width of 50.
                        image.SetWidth(fullLength * _v);
                        break;
                    case Method.Vertical_Top:
                    case Method.Vertical_Bottom:
                        image.SetHeight(fullLength * _v);
                        break;
                }
            }
            get
            {
                return _v;
            }
        }
    }
}
