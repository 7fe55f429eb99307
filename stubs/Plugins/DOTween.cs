// Stand-in for DOTween (DG.Tweening): tweens and sequences run on the host's frames in game time, ease to their
// end values, then call OnComplete. A tween whose target is destroyed is dropped.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    /// <summary>
    /// These are only a few of DOTween's eases, and their numeric values differ from DOTween's,
    /// where sine eases come before InQuad.
    /// </summary>
    public enum Ease { Unset, Linear, InQuad, OutQuad, InOutQuad, InCirc, OutCirc, InOutCirc }
    public enum PathType { Linear, CatmullRom }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public static class DOTween
    {
        static readonly List<Tween> running = new List<Tween>();
        static DOTween() { HostLoop.Frame += Update; }

        public static Sequence Sequence() => Run(new Sequence());

        internal static T Run<T>(T t) where T : Tween { running.Add(t); return t; }
        internal static void Adopt(Tween t) => running.Remove(t);

        static void Update()
        {
            foreach (var t in running.ToList())
                if (t.Advance(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime)) running.Remove(t);
        }

        /// <summary>A tween on target: begin() runs when it starts (after any delay), reads the start value and returns the setter for eased progress 0..1.</summary>
        internal static Tweener To(UnityEngine.Object target, float duration, Func<Action<float>> begin) =>
            Run(new Tweener { target = target, duration = duration, begin = begin });
    }

    public abstract class Tween
    {
        public TweenCallback onComplete;
        internal float duration, delay, elapsed;
        internal bool unscaled, killed, started, done;
        internal Ease ease = Ease.OutQuad;
        internal UnityEngine.Object target;

        /// <summary>Moves the tween on by dt seconds; true once it has finished or been killed.</summary>
        internal bool Advance(float dt)
        {
            if (killed || done) return true;
            if (!ReferenceEquals(target, null) && target == null) { killed = true; return true; }
            elapsed += dt;
            if (elapsed < delay) return false;
            if (!started) { started = true; Begin(); }
            float p = duration <= 0 ? 1f : Math.Min(1f, (elapsed - delay) / duration);
            Apply(p);
            if (killed || p < 1f) return killed;
            done = true;
            onComplete?.Invoke();
            return true;
        }

        internal abstract void Begin();
        internal abstract void Apply(float progress);

        internal void Kill(bool complete)
        {
            if (killed || done) return;
            if (complete) { if (!started) { started = true; Begin(); } Apply(1f); done = true; onComplete?.Invoke(); }
            killed = true;
        }

        internal static float Eased(Ease e, float t)
        {
            switch (e)
            {
                case Ease.Linear: return t;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
                case Ease.InCirc: return 1 - (float)Math.Sqrt(1 - t * t);
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InOutCirc: return t < 0.5f ? (1 - (float)Math.Sqrt(1 - 4 * t * t)) / 2 : ((float)Math.Sqrt(1 - (2 * t - 2) * (2 * t - 2)) + 1) / 2;
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    public class Tweener : Tween
    {
        internal Func<Action<float>> begin;
        Action<float> set;
        internal override void Begin() => set = begin();
        internal override void Apply(float p) => set?.Invoke(Eased(ease, p));
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween, TweenCallback call)> items = new List<(float, Tween, TweenCallback)>();
        readonly HashSet<int> called = new HashSet<int>();

        internal Sequence() { ease = Ease.Linear; }

        public Sequence Append(Tween t) => Insert(duration, t);
        public Sequence AppendInterval(float interval) { duration += interval; return this; }
        public Sequence AppendCallback(TweenCallback callback) { items.Add((duration, null, callback)); return this; }
        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.Adopt(t);
            items.Add((atPosition, t, null));
            duration = Math.Max(duration, atPosition + t.delay + t.duration);
            return this;
        }

        internal override void Begin() { }
        internal override void Apply(float p)
        {
            // Progress maps straight onto the timeline with no easing, so SetEase on a Sequence
            // has no effect here, unlike DOTween, which eases the whole sequence timeline.
            float now = p * duration;
            for (int i = 0; i < items.Count && !killed; i++)
            {
                var (at, tween, call) = items[i];
                if (now < at) continue;
                if (tween != null) { if (!tween.done && !tween.killed) tween.Advance(p >= 1f ? float.MaxValue / 4 : now - at - tween.elapsed); }
                else if (called.Add(i)) call();
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) => t.Kill(complete);
    }

    public static class ShortcutExtensions
    {
        static float L(float a, float b, float k) => a + (b - a) * k;

        static Tweener Axis(Transform t, float d, bool local, int axis, float end) => DOTween.To(t, d, () =>
        {
            var s = local ? t.localPosition : t.position;
            float from = axis == 0 ? s.x : s.y;
            return k =>
            {
                var p = local ? t.localPosition : t.position;
                if (axis == 0) p.x = L(from, end, k); else p.y = L(from, end, k);
                if (local) t.localPosition = p; else t.position = p;
            };
        });

        /// <summary>
        /// The snapping argument is ignored here and in the other shortcuts; in DOTween, snapping
        /// true rounds the tweened values to whole numbers.
        /// </summary>
        public static Tweener DOMoveX(this Transform t, float endValue, float duration, bool snapping = false) => Axis(t, duration, false, 0, endValue);
        public static Tweener DOMoveY(this Transform t, float endValue, float duration, bool snapping = false) => Axis(t, duration, false, 1, endValue);
        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false) => Axis(t, duration, true, 0, endValue);
        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false) => Axis(t, duration, true, 1, endValue);

        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            DOTween.To(t, duration, () => { var s = t.position; return k => t.position = s + (endValue - s) * k; });
        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) =>
            DOTween.To(t, duration, () => { var s = t.localPosition; return k => t.localPosition = s + (endValue - s) * k; });
        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) =>
            DOTween.To(t, duration, () => { var s = t.localScale; return k => t.localScale = s + (endValue - s) * k; });
        public static Tweener DOScale(this Transform t, float endValue, float duration) => t.DOScale(new Vector3(endValue, endValue, endValue), duration);
        public static Tweener DOColor(this SpriteRenderer r, Color endValue, float duration) =>
            DOTween.To(r, duration, () => { var s = r.color; return k => r.color = Color.Lerp(s, endValue, k); });

        /// <summary>Moves through the waypoints from the current position at even speed (straight segments).</summary>
        public static Tweener DOPath(this Transform t, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null) =>
            DOTween.To(t, duration, () =>
            {
                // pathType, pathMode, resolution and gizmoColor are ignored, so a CatmullRom path
                // is walked as straight segments here, while DOTween moves along a curve through
                // the waypoints.
                var pts = new[] { t.position }.Concat(path).ToArray();
                var len = new float[pts.Length];
                for (int i = 1; i < pts.Length; i++) len[i] = len[i - 1] + (pts[i] - pts[i - 1]).magnitude;
                return k =>
                {
                    float at = k * len[len.Length - 1];
                    int i = 1;
                    while (i < pts.Length - 1 && len[i] < at) i++;
                    float seg = len[i] - len[i - 1];
                    t.position = seg <= 0 ? pts[i] : Vector3.Lerp(pts[i - 1], pts[i], (at - len[i - 1]) / seg);
                };
            });
    }
}
