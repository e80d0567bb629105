/*
 * Tweens the object's local scale between two vectors with DOTween each time the component is
 * enabled, either once, looping or back and forth. Awake fills unset ends from the current scale,
 * OnEnable stops earlier tweens and hands the ends to GO, and the repeating styles chain their
 * next tween from OnComplete.
 */
using DG.Tweening;
using UnityEngine;
/// <summary>
/// Tweener tween the object's scale.
/// </summary>
namespace LuaFramework
{
    public class DoTweenScale : MonoBehaviour
    {
        public Vector3 form;
        public Vector3 to;
        public DoTweenStyle style;
        public float MoveTime = 1;

        void Awake()
        {
            // A zero scale is treated as unset. For example, with form at zero and to at (2,2,2)
            // on a unit-scale object, form becomes (1,1,1) and the tween grows from 1 to 2.
            if (form == Vector3.zero)
            {
                form = this.transform.localScale;
            }
            if (to == Vector3.zero)
            {
                to = this.transform.localScale;
            }
        }
        void OnEnable()
        {
            this.transform.DOKill();
            // Equal ends mean there is nothing to animate, so no tween starts.
            if (form != to)
            {
                GO(form, to);
            }
        }

        void GO(Vector3 v0, Vector3 v1)
        {
            switch (style)
            {
                case DoTweenStyle.Once:
                    One(v0, v1);
                    break;
                case DoTweenStyle.Loop:
                    Loop(v0, v1);
                    break;
                case DoTweenStyle.PingPong:
                    PingPong(v0, v1);
                    break;
            }
        }

        void One(Vector3 v0, Vector3 v1)
        {
            this.transform.localScale = v0;
            this.transform.DOScale(v1, MoveTime);
        }
        void Loop(Vector3 v0, Vector3 v1)
        {
            this.transform.localScale = v0;
            this.transform.DOScale(v1, MoveTime).OnComplete(() =>
            {
                Loop(form, v1);
            });
        }

        void PingPong(Vector3 v0, Vector3 v1)
        {
            // Unlike Loop, this sets no start scale, so the first leg begins at the object's
            // current scale and each completion reverses direction.
            transform.DOScale(v1, MoveTime).OnComplete(() =>
            {
                PingPong(v1, v0);
            });
        }
    }
}
