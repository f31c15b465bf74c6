// Stand-in for Unity's engine core (UnityEngine): coroutines, yield instructions and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;

        public bool isDone
        {
            get { return m_IsDone; }
        }

        public float progress
        {
            get { return m_Progress; }
        }

        internal void Complete()
        {
            m_IsDone = true;
            m_Progress = 1f;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal string m_MethodName;
        internal Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal object m_Wait;
        internal int m_ResumeFrame;
        internal double m_ResumeTime;
        internal List<Coroutine> m_Waiters = new List<Coroutine>();
    }

    /// <summary>The coroutine scheduler and the Invoke queue, driven by Engine.Frame.</summary>
    internal static class Coroutines
    {
        private class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
        }

        internal static List<Coroutine> s_Running = new List<Coroutine>();
        private static List<InvokeEntry> s_Invokes = new List<InvokeEntry>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (Object.IsNull(owner) || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + (Object.IsNull(owner) ? "null" : owner.name) + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.m_Owner = owner;
            co.m_MethodName = methodName;
            co.m_Stack.Push(routine);
            s_Running.Add(co);
            Step(co);
            return co;
        }

        private static void Step(Coroutine co)
        {
            co.m_Wait = null;
            while (!co.m_Done)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Engine.ReportException(e);
                    Finish(co);
                    return;
                }
                if (co.m_Done)
                {
                    return;
                }
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0)
                    {
                        Finish(co);
                        return;
                    }
                    continue;
                }
                object y = top.Current;
                Coroutine child = y as Coroutine;
                if (child != null && child.m_Done)
                {
                    continue;
                }
                if (y is IEnumerator)
                {
                    co.m_Stack.Push((IEnumerator)y);
                    continue;
                }
                co.m_Wait = y;
                co.m_ResumeFrame = Time.s_FrameCount + 1;
                WaitForSeconds wait = y as WaitForSeconds;
                if (wait != null)
                {
                    co.m_ResumeTime = Time.s_Time + wait.m_Seconds;
                }
                if (child != null)
                {
                    child.m_Waiters.Add(co);
                }
                return;
            }
        }

        private static void Finish(Coroutine co)
        {
            co.m_Done = true;
            s_Running.Remove(co);
            List<Coroutine> waiters = new List<Coroutine>(co.m_Waiters);
            co.m_Waiters.Clear();
            foreach (Coroutine w in waiters)
            {
                if (!w.m_Done && w.m_Wait == co)
                {
                    Step(w);
                }
            }
        }

        private static bool Ready(Coroutine co)
        {
            if (Time.s_FrameCount < co.m_ResumeFrame)
            {
                return false;
            }
            object y = co.m_Wait;
            if (y is WaitForSeconds)
            {
                return Time.s_Time + 1e-5 >= co.m_ResumeTime;
            }
            if (y is Coroutine)
            {
                return ((Coroutine)y).m_Done;
            }
            if (y is AsyncOperation)
            {
                return ((AsyncOperation)y).isDone;
            }
            if (y is CustomYieldInstruction)
            {
                return !((CustomYieldInstruction)y).keepWaiting;
            }
            return true;
        }

        internal static void RunFrame()
        {
            foreach (Coroutine co in s_Running.ToArray())
            {
                if (co.m_Done)
                {
                    continue;
                }
                if (Object.IsNull(co.m_Owner))
                {
                    co.m_Done = true;
                    s_Running.Remove(co);
                    continue;
                }
                if (Ready(co))
                {
                    Step(co);
                }
            }
        }

        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_Running.ToArray())
            {
                if (co.m_Owner == (object)owner && match(co))
                {
                    co.m_Done = true;
                    s_Running.Remove(co);
                }
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, method = method, due = Time.s_Time + time });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));
        }

        internal static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (Time.s_Time + 1e-5 < e.due || !s_Invokes.Contains(e))
                {
                    continue;
                }
                s_Invokes.Remove(e);
                if (!Object.IsNull(e.owner))
                {
                    if (!Messages.Send(e.owner, e.method))
                    {
                        Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
                    }
                }
            }
        }

        internal static void Forget(MonoBehaviour owner)
        {
            Stop(owner, c => true);
            CancelInvoke(owner, null);
        }
    }
}
