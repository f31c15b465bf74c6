// Stand-in for DOTween (DG.Tweening): the shortcuts (Transform, RectTransform, CanvasGroup, Text) and the tween settings.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        /// <summary>
        /// The snapping flag is ignored here and in the other shortcuts that take it, whereas
        /// DOTween rounds the tweened values to whole numbers when it is true.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweens.To(target, duration, () => target.position, v => target.position = v, endValue);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.To(target, duration, () => target.position.x,
                x => target.position = new Vector3(x, target.position.y, target.position.z), endValue);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweens.To(target, duration, () => target.localPosition, v => target.localPosition = v, endValue);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.To(target, duration, () => target.localPosition.x,
                x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), endValue);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Tweens.To(target, duration, () => target.localScale, v => target.localScale = v, endValue);
        }

        // Fast takes the shortest way to each end angle; FastBeyond360 turns through the end values as given.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 start = Vector3.zero, end = endValue;
            return new TweenerCore(target, duration,
                () =>
                {
                    start = target.eulerAngles;
                    if (mode == RotateMode.Fast)
                    {
                        end = new Vector3(start.x + Mathf.DeltaAngle(start.x, endValue.x),
                            start.y + Mathf.DeltaAngle(start.y, endValue.y), start.z + Mathf.DeltaAngle(start.z, endValue.z));
                    }
                },
                t => target.eulerAngles = Tweens.Lerp(start, end, t), () => Vector3.Distance(start, end));
        }

        // Moves through the points (from where the target is), at the same speed over the whole path.
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            // pathType, pathMode, resolution and gizmoColor are ignored, so a CatmullRom path is
            // walked as straight segments between the points, whereas DOTween moves along a curve
            // through them.
            Vector3[] points = new Vector3[path.Length + 1];
            float[] lengths = new float[path.Length + 1];
            return new TweenerCore(target, duration,
                () =>
                {
                    points[0] = target.position;
                    Array.Copy(path, 0, points, 1, path.Length);
                    for (int i = 1; i < points.Length; i++)
                    {
                        lengths[i] = lengths[i - 1] + Vector3.Distance(points[i - 1], points[i]);
                    }
                },
                t =>
                {
                    float d = t * lengths[lengths.Length - 1];
                    int i = 1;
                    while (i < points.Length - 1 && lengths[i] < d)
                    {
                        i++;
                    }
                    float segment = lengths[i] - lengths[i - 1];
                    target.position = points.Length == 1 ? points[0]
                        : Tweens.Lerp(points[i - 1], points[i], segment > 0f ? (d - lengths[i - 1]) / segment : 1f);
                },
                () => lengths[lengths.Length - 1]);
        }

        // Swings the scale towards `punch` and back `vibrato` times, fading out; ends on the start scale.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            // elasticity is ignored in this stub, whereas in DOTween it sets how far the swing
            // goes back past the start scale.
            Vector3 start = Vector3.zero;
            return new TweenerCore(target, duration, () => start = target.localScale,
                t => target.localScale = t >= 1f ? start
                    : start + punch * (Mathf.Sin(t * Mathf.PI * Mathf.Max(1, vibrato)) * (1f - t)),
                null);
        }

        // Shakes the position along `strength`, `vibrato` times, fading out if asked; ends on the start position.
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10,
            float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            // randomness and snapping are ignored, so the shake is a sine along strength, whereas
            // DOTween moves the target in random directions within the randomness angle.
            Vector3 start = Vector3.zero;
            return new TweenerCore(target, duration, () => start = target.position,
                t => target.position = t >= 1f ? start
                    : start + strength * (Mathf.Sin(t * 2f * Mathf.PI * Mathf.Max(1, vibrato)) * (fadeOut ? 1f - t : 1f)),
                null);
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweens.To(target, duration,
                () => new Vector3(target.anchoredPosition.x, target.anchoredPosition.y, target.localPosition.z),
                v =>
                {
                    target.anchoredPosition = new Vector2(v.x, v.y);
                    target.localPosition = new Vector3(target.localPosition.x, target.localPosition.y, v.z);
                },
                endValue);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Tweens.To(target, duration, () => target.alpha, a => target.alpha = a, endValue);
        }

        // Writes the end text over the start text character by character; the characters not yet written
        // are the rest of the start text, or random digits with ScrambleMode.Numerals. Speed-based: characters per second.
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true,
            ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            // richTextEnabled and scrambleChars are ignored, so rich-text tags are typed out as
            // plain characters, whereas DOTween keeps the tags whole when richTextEnabled is true.
            string start = "";
            string end = endValue ?? "";
            return new TweenerCore(target, duration, () => start = target.text ?? "",
                t =>
                {
                    int n = Math.Min(end.Length, (int)Math.Round(end.Length * t));
                    StringBuilder text = new StringBuilder(end, 0, n, end.Length);
                    if (scrambleMode == ScrambleMode.Numerals)
                    {
                        for (int i = n; i < end.Length; i++)
                        {
                            text.Append((char)('0' + Tweens.scramble.Next(10)));
                        }
                    }
                    else if (n < start.Length)
                    {
                        text.Append(start, n, start.Length - n);
                    }
                    target.text = text.ToString();
                },
                () => end.Length);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Append(t);
            return s;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t.active && !t.locked)
            {
                t.delay = delay;
            }
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            // The ease is dropped and the tween stays linear, whereas DOTween eases with OutQuad
            // unless told otherwise.
            return t;
        }

        // -1 = infinite loops; each loop starts again from the start values.
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            if (t.active && !t.locked)
            {
                t.loops = loops == 0 ? 1 : loops;
            }
            return t;
        }

        public static T SetSpeedBased<T>(this T t, bool isSpeedBased) where T : Tween
        {
            if (t.active && !t.locked)
            {
                t.speedBased = isSpeedBased;
            }
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStepComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        // Jumps to the end and calls OnComplete (no effect on infinite loops).
        public static void Complete(this Tween t)
        {
            t.Complete();
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            t.Kill(complete);
        }
    }

    static class Tweens
    {
        internal static System.Random scramble = new System.Random(0);

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return t >= 1f ? b : new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        internal static Tweener To(object target, float duration, Func<Vector3> getter, Action<Vector3> setter, Vector3 end)
        {
            Vector3 start = Vector3.zero;
            return new TweenerCore(target, duration, () => start = getter(), t => setter(Lerp(start, end, t)),
                () => Vector3.Distance(start, end));
        }

        internal static Tweener To(object target, float duration, Func<float> getter, Action<float> setter, float end)
        {
            float start = 0f;
            return new TweenerCore(target, duration, () => start = getter(), t => setter(t >= 1f ? end : start + (end - start) * t),
                () => end - start);
        }
    }
}
