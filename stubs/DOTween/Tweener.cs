// Stand-in for DG.Tweening.Tweener (DOTween library): a tween of one float of a target from its
// value when the tween starts to an end value, with DOTween's default ease (OutQuad). It stops if
// its target is destroyed.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener : Tween
    {
        private readonly UnityEngine.Object target;
        private readonly Func<float> getter;
        private readonly Action<float> setter;
        private readonly float endValue;
        private readonly float duration;
        private readonly bool snapping;
        private bool started;
        private float startValue;
        private float elapsed;

        internal Tweener(UnityEngine.Object target, Func<float> getter, Action<float> setter, float endValue, float duration, bool snapping)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.snapping = snapping;
        }

        internal override float Advance(float seconds)
        {
            if (IsComplete)
            {
                return seconds;
            }
            if (target == null)
            {
                IsComplete = true;
                return seconds;
            }
            if (!started)
            {
                // The start value is read when the tween first plays, so a tween that follows
                // another in a sequence starts where the first one ended.
                started = true;
                startValue = getter();
            }
            elapsed += seconds;
            float left = elapsed - duration;
            float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
            t = t * (2f - t);
            float value = startValue + (endValue - startValue) * t;
            setter(snapping ? Mathf.Round(value) : value);
            if (left < 0f)
            {
                return 0f;
            }
            IsComplete = true;
            return left;
        }
    }
}
