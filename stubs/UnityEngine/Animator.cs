// Stand-in for Unity's Animator (UnityEngine): plays named clips whose AnimationEvents call methods; parameters are accepted, not kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public sealed class AnimationClip : Object
    {
        public float length;
        internal List<AnimationEvent> m_Events = new List<AnimationEvent>();

        public void AddEvent(AnimationEvent evt)
        {
            m_Events.Add(evt);
        }
    }

    public sealed class Animator : Behaviour
    {
        private static Dictionary<int, string> s_HashNames = new Dictionary<int, string>();
        private static uint[] s_CrcTable;

        /// <summary>Hosting API: the clips this animator can play, by name (a state or trigger of the same name starts one).</summary>
        public List<AnimationClip> clips = new List<AnimationClip>();
        /// <summary>Hosting API: the state (clip) played whenever the animator is enabled, Unity's default state.</summary>
        public string defaultState;
        internal float m_Speed = 1f;
        [NonSerialized] private AnimationClip m_Current;
        [NonSerialized] private float m_ClipTime;
        [NonSerialized] private int m_NextEvent;

        /// <summary>Unity's id of a name (CRC-32); the name is remembered for SetTrigger(int) and the like.</summary>
        public static int StringToHash(string name)
        {
            if (s_CrcTable == null)
            {
                s_CrcTable = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                    {
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    }
                    s_CrcTable[n] = c;
                }
            }
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name))
            {
                crc = s_CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            int id = (int)(crc ^ 0xFFFFFFFFu);
            s_HashNames[id] = name;
            return id;
        }

        private static string NameOf(int id)
        {
            string name;
            return s_HashNames.TryGetValue(id, out name) ? name : id.ToString();
        }

        public float speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }

        public void SetBool(int id, bool value) { }
        public void SetFloat(string name, float value) { }

        public void SetTrigger(string name)
        {
            StartClip(name);
        }

        public void SetTrigger(int id)
        {
            SetTrigger(NameOf(id));
        }

        public void Play(string stateName)
        {
            StartClip(stateName);
        }

        public void Rebind()
        {
            m_Current = null;
            m_ClipTime = 0f;
            m_NextEvent = 0;
        }

        internal void OnEnabled()
        {
            m_Current = null;
            if (defaultState != null)
            {
                StartClip(defaultState);
            }
        }

        private void StartClip(string name)
        {
            AnimationClip clip = clips.Find(c => c != null && c.name == name);
            if (clip == null)
            {
                return;
            }
            m_Current = clip;
            m_ClipTime = 0f;
            m_NextEvent = 0;
        }

        /// <summary>Called by Engine.Frame while the GameObject is active and the animator enabled.</summary>
        internal void Advance(float dt)
        {
            AnimationClip clip = m_Current;
            if (clip == null)
            {
                return;
            }
            // The clip's length is never consulted, so time keeps growing past it and, once every
            // event has fired, the clip neither loops nor ends, while a looping clip in Unity
            // fires its events again each cycle.
            m_ClipTime += dt * m_Speed;
            List<AnimationEvent> events = new List<AnimationEvent>(clip.m_Events);
            events.Sort((a, b) => a.time.CompareTo(b.time));
            while (m_Current == clip && m_NextEvent < events.Count && events[m_NextEvent].time <= m_ClipTime + 1e-5f)
            {
                AnimationEvent evt = events[m_NextEvent++];
                Fire(evt);
                if (m_Destroyed || !m_EnabledState)
                {
                    return;
                }
            }
        }

        private void Fire(AnimationEvent evt)
        {
            bool received = false;
            foreach (Component c in gameObject.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed)
                {
                    continue;
                }
                foreach (System.Reflection.MethodInfo m in Messages.Find(mb.GetType(), evt.functionName))
                {
                    System.Reflection.ParameterInfo[] ps = m.GetParameters();
                    object[] args = null;
                    // A single parameter gets the event itself only when it is typed
                    // AnimationEvent, and gets null otherwise, while Unity passes the event's
                    // float, int, string or object value to such a parameter.
                    if (ps.Length == 1)
                    {
                        Type t = ps[0].ParameterType;
                        args = new object[] { t == typeof(AnimationEvent) ? evt : null };
                    }
                    else if (ps.Length > 1)
                    {
                        continue;
                    }
                    Messages.Invoke(m, mb, args);
                    received = true;
                    break;
                }
            }
            if (!received)
            {
                Debug.LogError("AnimationEvent '" + evt.functionName + "' on animator " + name + " has no receiver!");
            }
        }
    }
}
