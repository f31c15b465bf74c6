// Stand-in for DOTween (DG.Tweening): tweens, sequences and the update that the engine stand-in's frame loop drives.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    // Easing is ignored: every tween runs linearly.
    public enum Ease { Linear = 1, InCubic = 8, OutCubic = 9, OutQuart = 12, InQuint = 14, OutElastic = 24, InBack = 26, OutBack = 27, OutBounce = 30 }

    public enum PathType { Linear, CatmullRom }

    public enum PathMode { Full3D = 1, Sidescroller2D = 3 }

    public enum RotateMode { Fast, FastBeyond360 }

    public enum ScrambleMode { None = 0, Numerals = 4 }

    public static class DOTween
    {
        static List<Tween> tweens = new List<Tween>();
        static bool registered;

        public static Sequence Sequence()
        {
            Sequence s = new Sequence();
            Add(s);
            return s;
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            int count = 0;
            foreach (Tween t in tweens.ToArray())
            {
                // Only the target is compared, whereas DOTween also kills tweens whose id equals
                // the argument.
                if (t.active && t.target != null && ReferenceEquals(t.target, targetOrId))
                {
                    t.Kill(complete);
                    count++;
                }
            }
            return count;
        }

        internal static void Add(Tween t)
        {
            if (!registered)
            {
                registered = true;
                Engine.AddTicker(Update);
            }
            tweens.Add(t);
        }

        internal static void Remove(Tween t)
        {
            tweens.Remove(t);
        }

        static void Update(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active)
                {
                    continue;
                }
                if (t.target is UnityEngine.Object o && o == null)
                {
                    t.active = false;
                    continue;
                }
                if (t.timeScale > 0f)
                {
                    t.Advance((t.independentUpdate ? Time.unscaledDeltaTime : dt) * t.timeScale);
                }
            }
            tweens.RemoveAll(t => !t.active);
        }
    }

    public abstract class Tween
    {
        public float timeScale = 1f;
        internal object target;
        internal float delay, duration, elapsedDelay, position;
        internal int loops = 1, completedLoops;
        internal bool active = true, started, locked, speedBased, independentUpdate;
        internal TweenCallback onComplete, onStepComplete;
        internal Sequence sequence;
        internal float sequenceStart;
        internal bool sequenceDone;

        // Reads the start values (at the first update after the delay).
        internal abstract void Startup();

        // Puts the target where one loop places it at fraction t (0 = start, 1 = end).
        internal abstract void Apply(float t);

        internal virtual void Rewind()
        {
        }

        internal void Begin()
        {
            started = true;
            Startup();
        }

        internal void Advance(float dt)
        {
            if (elapsedDelay < delay)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay)
                {
                    return;
                }
                dt = elapsedDelay - delay;
            }
            locked = true;
            if (!started)
            {
                Begin();
            }
            position += dt;
            while (active && position >= duration)
            {
                position = duration > 0f ? position - duration : 0f;
                Apply(1f);
                completedLoops++;
                onStepComplete?.Invoke();
                if (!active)
                {
                    return;
                }
                if ((loops >= 0 && completedLoops >= loops) || duration <= 0f)
                {
                    Finish();
                    return;
                }
                Rewind();
            }
            if (active)
            {
                Apply(position / duration);
            }
        }

        internal void Complete()
        {
            if (!active || loops < 0)
            {
                return;
            }
            if (!started)
            {
                Begin();
            }
            Apply(1f);
            Finish();
        }

        internal void Kill(bool complete)
        {
            if (!active)
            {
                return;
            }
            if (complete)
            {
                Complete();
            }
            active = false;
        }

        void Finish()
        {
            active = false;
            onComplete?.Invoke();
        }
    }

    public abstract class Tweener : Tween
    {
    }

    // The tweener of every shortcut: start values read by `startup`, positions set by `apply`, and for
    // speed-based tweens the distance (units, degrees or characters) that turns the speed into a duration.
    internal sealed class TweenerCore : Tweener
    {
        readonly Action startup;
        readonly Action<float> apply;
        readonly Func<float> distance;

        internal TweenerCore(object target, float duration, Action startup, Action<float> apply, Func<float> distance)
        {
            this.target = target;
            this.duration = duration;
            this.startup = startup;
            this.apply = apply;
            this.distance = distance;
            DOTween.Add(this);
        }

        internal override void Startup()
        {
            startup();
            if (speedBased && distance != null)
            {
                duration = duration > 0f ? Mathf.Abs(distance()) / duration : 0f;
            }
        }

        internal override void Apply(float t)
        {
            apply(t);
        }
    }

    public sealed class Sequence : Tween
    {
        internal List<Tween> children = new List<Tween>();

        internal void Append(Tween t)
        {
            if (!active || locked || t == null || !t.active || t.sequence != null)
            {
                return;
            }
            DOTween.Remove(t);
            t.sequence = this;
            t.sequenceStart = duration + t.delay;
            duration = t.sequenceStart + t.duration;
            children.Add(t);
        }

        internal override void Startup()
        {
        }

        internal override void Apply(float t)
        {
            float p = t * duration;
            foreach (Tween c in children)
            {
                if (c.sequenceDone || p < c.sequenceStart)
                {
                    continue;
                }
                if (!c.started)
                {
                    c.Begin();
                }
                float local = c.duration > 0f ? Mathf.Clamp01((p - c.sequenceStart) / c.duration) : 1f;
                c.Apply(local);
                if (local >= 1f)
                {
                    c.sequenceDone = true;
                    c.onComplete?.Invoke();
                }
            }
        }

        // A new loop puts the children back at their start values, last child first.
        internal override void Rewind()
        {
            for (int i = children.Count - 1; i >= 0; i--)
            {
                if (children[i].started)
                {
                    children[i].Apply(0f);
                }
                children[i].sequenceDone = false;
            }
        }
    }
}
