// Stand-in for DOTween (DG.Tweening), the tween library: the shortcuts that src/ calls. Tweens advance with
// the frames, in the order they were made, and end on their end value; punches end where they began.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal UnityEngine.Object target;
        internal float duration;
        internal float elapsed;
        internal Action<float> apply;

        internal bool complete => elapsed >= duration;

        /// <summary>
        /// Yielded by a coroutine, waits until the tween ends.
        /// </summary>
        public IEnumerator WaitForCompletion()
        {
            while (!complete && DOTween.tweens.Contains(this)) yield return null;
        }
    }

    public class Tweener : Tween { }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        static DOTween()
        {
            Player.on_frame += update;
            Player.on_reset += tweens.Clear;
        }

        internal static Tweener add(UnityEngine.Object target, float duration, Action<float> apply)
        {
            Tweener t = new Tweener { target = target, duration = duration, apply = apply };
            tweens.Add(t);
            return t;
        }

        static void update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.target.destroyed)
                {
                    tweens.Remove(t);
                    continue;
                }
                t.elapsed += Time.deltaTime;
                // Progress here is linear; DOTween applies an ease by default, OutQuad unless
                // changed.
                t.apply(t.duration <= 0 ? 1 : Math.Min(1, t.elapsed / t.duration));
                if (t.complete) tweens.Remove(t);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            float start = target.alpha;
            return DOTween.add(target, duration, k => target.alpha = start + (endValue - start) * k);
        }

        /// <summary>
        /// snapping is ignored here; in DOTween it rounds the tweened values to whole numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 start = target.position;
            return DOTween.add(target, duration, k => target.position = start + (endValue - start) * k);
        }

        /// <summary>
        /// elasticity is ignored in this stub; in DOTween it sets how far the punch swings back
        /// beyond its start.
        /// </summary>
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            Vector3 start = target.localScale;
            return DOTween.add(target, duration, k => target.localScale = start + punch * shake(k, vibrato));
        }

        public static Tweener DOPunchRotation(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            Quaternion start = target.rotation;
            return DOTween.add(target, duration, k => target.rotation = new Quaternion { eulerAngles = start.eulerAngles + punch * shake(k, vibrato) });
        }

        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1, bool snapping = false)
        {
            Vector3 start = target.localPosition;
            return DOTween.add(target, duration, k => target.localPosition = start + punch * shake(k, vibrato));
        }

        // A fading swing that is zero at both ends.
        static float shake(float k, int vibrato) => (float)(Math.Sin(k * Math.PI * (vibrato + 1)) * (1 - k));
    }
}
