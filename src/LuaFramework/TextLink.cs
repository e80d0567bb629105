/*
 * Turns a Text into a clickable link. CreateLink can add an underline built from a clone of the
 * text object, then makes sure the object has a Button whose click passes the text object to
 * SetOnClickLinkBack. Clicks do nothing until CreateLink has been called.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LuaFramework
{
    public class TextLink : MonoBehaviour
    {
        public Delegates.NotifierGO SetOnClickLinkBack;
        private Text text;
        void Start()
        {
        }

        public void CreateLink(bool isUnderLine)
        {
            text = gameObject.GetComponent<Text>();
            if (text == null)
            {
                return;
            }

            if (isUnderLine)
            {
                //如果下划线已经存在，则直接退出
                if (text.transform.Find("Underline") != null)
                {
                    // This early return also skips the Button step, so calling again with an
                    // underline adds no second listener.
                    return;
                }

                //加一个下划线，下划线必须是文本的一个子项
                GameObject underLine = GameObject.Instantiate(text.gameObject);
                // The clone copies every component and child of the text object, and it is renamed
                // so the Find check above sees it next time.
                underLine.name = "Underline";
                underLine.transform.SetParent(text.transform);
                RectTransform rect = underLine.transform.GetComponent<RectTransform>();
                rect.anchoredPosition3D = Vector3.zero;
                rect.offsetMax = Vector2.zero;
                rect.offsetMin = Vector2.zero;
                // Stretched across the parent's rect, so the underscores sit in the same box as
                // the text.
                rect.anchorMax = Vector2.one;
                rect.anchorMin = Vector2.zero;
                rect.localScale = Vector3.one;

                Text underLineText = underLine.transform.GetComponent<Text>();
                underLineText.text = "_";
                float underLineWidth = underLineText.preferredWidth;
                float srcTextWidth = text.transform.GetComponent<Text>().preferredWidth;
                // With 200 px of text and a 10 px underscore, count is 20. The loop adds 19 to the
                // first underscore, 20 in total.
                float count = Mathf.Round(srcTextWidth / underLineWidth);
                for (int i = 1; i < count; i++)
                {
                    underLineText.text += "_";
                }
            }
            //设置可点击属性
            Button btn = text.gameObject.GetComponent<Button>();
            if (btn == null)
            {
                btn = text.gameObject.AddComponent<Button>();
            }
            // Each call that reaches this line adds one more listener.
            btn.onClick.AddListener(() => { OnClickTableViewItem(text.gameObject); });
        }

        //go 点击的对象
        public void OnClickTableViewItem(GameObject go)
        {
            // With no callback assigned, clicks are ignored.
            if (SetOnClickLinkBack != null)
            {
                SetOnClickLinkBack(go);
            }
        }
    }
}
