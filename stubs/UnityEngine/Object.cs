// Stand-in for Unity's engine core (UnityEngine): Object with fake null, Instantiate, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal static int s_NextInstanceId;

        [NonSerialized] internal int m_InstanceID;
        [NonSerialized] internal bool m_Destroyed;
        [NonSerialized] private string m_Name;

        public Object()
        {
            // IDs count up from 1 in creation order, so every object made here gets a positive ID,
            // while Unity gives objects created at runtime negative IDs.
            m_InstanceID = ++s_NextInstanceId;
        }

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public int GetInstanceID()
        {
            return m_InstanceID;
        }

        public override string ToString()
        {
            return IsNull(this) ? "null" : name + " (" + GetType().FullName + ")";
        }

        internal static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x);
            bool yNull = IsNull(y);
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null)
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode()
        {
            return m_InstanceID;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.DontDestroyOnLoad(target);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Instantiate(original, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Instantiate(original, new ClonePose(position, rotation));
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            // Only components come back, since each result is cast to Component; Unity's search
            // also finds other loaded objects such as ScriptableObject instances.
            foreach (Component c in Engine.FindComponents(type))
            {
                return c;
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> result = new List<T>();
            foreach (Component c in Engine.FindComponents(typeof(T)))
            {
                result.Add((T)(object)c);
            }
            return result.ToArray();
        }
    }

    internal class ClonePose
    {
        public Vector3 position;
        public Quaternion rotation;

        public ClonePose(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }
    }
}
