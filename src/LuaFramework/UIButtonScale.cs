/*
 * Gives a press feedback by scaling a target with DOTween tweens. Start records the target's
 * initial scale and turns toScale from a relative factor into an absolute scale. It then
 * subscribes to the press event of this GameObject. Pressing tweens to the reduced scale and
 * releasing tweens back to the initial one.
 */
using UnityEngine;
using DG.Tweening;

namespace LuaFramework
{
    public class UIButtonScale : MonoBehaviour
    {
        /// <summary>
        /// Seconds each press or release tween takes.
        /// </summary>
        public float duration = 0.07f;
        public Vector3 toScale = new Vector3(0.9f, 0.9f, 1f);
        /// <summary>
        /// Defaults to this GameObject in Start; presses are still detected on this GameObject even
        /// when another target is scaled.
        /// </summary>
        public GameObject tweenTarget;

        private Vector3 initScale;

        void Start()
        {
            if (tweenTarget == null) tweenTarget = this.gameObject;
            initScale = tweenTarget.transform.localScale;

            // E.g. initial (2, 2, 1) with factor (0.9, 0.9, 1) becomes (1.8, 1.8, 1).
            toScale = new Vector3(toScale.x * initScale.x, toScale.y * initScale.y, toScale.z * initScale.z);
            EventTriggerListener.Get(this.gameObject).onPress += OnPress;
        }

        private void OnPress(GameObject go, bool press)
        {
            if (press)
                Play();
            else
                Back();
        }

        private void Play()
        {
            tweenTarget.transform.DOScale(toScale, duration);
        }

        private void Back()
        {
            tweenTarget.transform.DOScale(initScale, duration);
        }
    }
}
