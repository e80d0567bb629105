// Stand-in for DOTween (DG.Tweening).
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    /// <summary>
    /// Moves one value of a target component or material from its value at creation to the end
    /// value over the duration, advanced each frame by the runner. A destroyed target ends it silently.
    /// </summary>
    public abstract class Tween
    {
        public TweenCallback onComplete;
        public TweenCallback onUpdate;
        internal UnityEngine.Object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal Action<float> apply; // sets the value at eased progress k; k = 1 gives exactly the end value
        internal bool active = true;

        public void Kill(bool complete = false)
        {
            if (!active) return;
            active = false;
            TweenRunner.tweens.Remove(this);
            if (!complete) return;
            if (target != null) apply(1);
            onComplete?.Invoke();
        }

        internal void Step(float deltaTime)
        {
            if (target == null) { Kill(); return; }
            elapsed += deltaTime;
            // Within float rounding of the duration (steps of 0.02 summing to 0.1) counts as the end.
            float t = duration > 0 && elapsed < duration * 0.9999f ? elapsed / duration : 1;
            apply(t < 1 ? Eased(t) : 1);
            onUpdate?.Invoke();
            if (t < 1 || !active) return;
            active = false;
            TweenRunner.tweens.Remove(this);
            onComplete?.Invoke();
        }

        float Eased(float t) => ease switch
        {
            Ease.InCubic => t * t * t,
            Ease.OutExpo => 1 - (float)Math.Pow(2, -10 * t),
            _ => t * (2 - t), // OutQuad
        };
    }
    public abstract class Tweener : Tween { }
    internal sealed class ValueTweener : Tweener { }
    /// <summary>
    /// Only three eases exist here; DOTween's Ease has many more, Linear among them, with other
    /// numbers.
    /// </summary>
    public enum Ease { InCubic, OutExpo, OutQuad }

    /// <summary>The hidden "[DOTween]" object whose Update advances every live tween by Time.deltaTime.</summary>
    internal sealed class TweenRunner : MonoBehaviour
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static TweenRunner instance;

        internal static Tweener Play<T>(UnityEngine.Object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp)
        {
            if (instance == null) instance = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            // The start value is read at creation here; DOTween reads it when the tween starts, on
            // its first update.
            T startValue = getter();
            var tween = new ValueTweener { target = target, duration = duration, apply = k => setter(k >= 1 ? endValue : lerp(startValue, endValue, k)) };
            tweens.Add(tween);
            return tween;
        }

        void Update()
        {
            float deltaTime = Time.deltaTime;
            foreach (Tween tween in tweens.ToArray())
            {
                if (!tween.active) continue;
                try { tween.Step(deltaTime); }
                catch (Exception e) { tween.Kill(); Debug.LogError(e); }
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }
    public static class ShortcutExtensions
    {
        /// <summary>Kills the live tweens of this very component; returns how many.</summary>
        public static int DOKill(this UnityEngine.Component target, bool complete = false)
        {
            int killed = 0;
            foreach (Tween tween in TweenRunner.tweens.ToArray())
                if (tween.active && ReferenceEquals(tween.target, target)) { tween.Kill(complete); killed++; }
            return killed;
        }
        public static Tweener DOScale(this UnityEngine.Transform target, UnityEngine.Vector3 endValue, float duration) =>
            TweenRunner.Play(target, () => target.localScale, v => target.localScale = v, endValue, duration, (a, b, k) => Lerp(a, b, k, false));
        public static Tweener DOScale(this UnityEngine.Transform target, float endValue, float duration) =>
            target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        public static Tweener DOLocalMoveY(this UnityEngine.Transform target, float endValue, float duration, bool snapping = false) =>
            TweenRunner.Play(target, () => target.localPosition.y, y => { Vector3 p = target.localPosition; p.y = y; target.localPosition = p; },
                endValue, duration, (a, b, k) => Lerp(a, b, k, snapping));
        public static Tweener DOSizeDelta(this UnityEngine.RectTransform target, UnityEngine.Vector2 endValue, float duration, bool snapping = false) =>
            TweenRunner.Play(target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration, (a, b, k) => Lerp(a, b, k, snapping));
        public static Tweener DOLocalMove(this UnityEngine.Transform target, UnityEngine.Vector3 endValue, float duration, bool snapping = false) =>
            TweenRunner.Play(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, (a, b, k) => Lerp(a, b, k, snapping));
        public static Tweener DOFade(this UnityEngine.UI.Image target, float endValue, float duration) =>
            TweenRunner.Play(target, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; },
                endValue, duration, (a, b, k) => Lerp(a, b, k, false));
        public static Tweener DOFade(this UnityEngine.Material target, float endValue, float duration) =>
            TweenRunner.Play(target, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; },
                endValue, duration, (a, b, k) => Lerp(a, b, k, false));
        public static Tweener DOFade(this UnityEngine.CanvasGroup target, float endValue, float duration) =>
            TweenRunner.Play(target, () => target.alpha, a => target.alpha = a, endValue, duration, (a, b, k) => Lerp(a, b, k, false));
        public static Tweener DOAnchorPos(this UnityEngine.RectTransform target, UnityEngine.Vector2 endValue, float duration, bool snapping = false) =>
            TweenRunner.Play(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, (a, b, k) => Lerp(a, b, k, snapping));

        // With snapping, values between the ends are rounded to whole numbers.
        static float Lerp(float a, float b, float k, bool snapping) => snapping ? Mathf.Round(a + (b - a) * k) : a + (b - a) * k;
        static Vector2 Lerp(Vector2 a, Vector2 b, float k, bool snapping) => new Vector2(Lerp(a.x, b.x, k, snapping), Lerp(a.y, b.y, k, snapping));
        static Vector3 Lerp(Vector3 a, Vector3 b, float k, bool snapping) =>
            new Vector3(Lerp(a.x, b.x, k, snapping), Lerp(a.y, b.y, k, snapping), Lerp(a.z, b.z, k, snapping));
    }
}
namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}
namespace DG.Tweening.Core.Surrogates
{
    public struct Vector2Wrapper { }
    public struct Vector3Wrapper { }
    public struct Vector4Wrapper { }
    public struct QuaternionWrapper { }
    public struct ColorWrapper { }
}
