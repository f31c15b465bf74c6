// Stand-in for Unity's engine core (UnityEngine): Unity messages called by name through reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Finds a message method on the most-derived type that declares it (any access), cached per type.</summary>
    internal static class Messages
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static Dictionary<(Type, string), MethodInfo[]> s_Cache = new Dictionary<(Type, string), MethodInfo[]>();

        /// <summary>Every method of that name declared by the most-derived declaring type (overloads).</summary>
        internal static MethodInfo[] Find(Type type, string name)
        {
            MethodInfo[] found;
            if (s_Cache.TryGetValue((type, name), out found))
            {
                return found;
            }
            found = Array.Empty<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Object); t = t.BaseType)
            {
                List<MethodInfo> list = new List<MethodInfo>();
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition)
                    {
                        list.Add(m);
                    }
                }
                if (list.Count > 0)
                {
                    found = list.ToArray();
                    break;
                }
            }
            s_Cache[(type, name)] = found;
            return found;
        }

        private static MethodInfo Parameterless(MethodInfo[] methods)
        {
            foreach (MethodInfo m in methods)
            {
                if (m.GetParameters().Length == 0)
                {
                    return m;
                }
            }
            return null;
        }

        /// <summary>Calls the parameterless message; an IEnumerator result (Start) runs as a coroutine.</summary>
        internal static bool Send(MonoBehaviour target, string name)
        {
            MethodInfo m = Parameterless(Find(target.GetType(), name));
            if (m == null)
            {
                return false;
            }
            object result = Invoke(m, target, null);
            IEnumerator routine = result as IEnumerator;
            if (routine != null)
            {
                Coroutines.Start(target, routine, name);
            }
            return true;
        }

        /// <summary>Calls the message with one argument if it takes one of a fitting type, else without arguments.</summary>
        internal static bool SendWithArg(object target, string name, object arg)
        {
            MethodInfo[] methods = Find(target.GetType(), name);
            foreach (MethodInfo m in methods)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg)))
                {
                    Invoke(m, target, new[] { arg });
                    return true;
                }
            }
            MethodInfo none = Parameterless(methods);
            if (none != null)
            {
                Invoke(none, target, null);
                return true;
            }
            return false;
        }

        internal static IEnumerator CallForEnumerator(MonoBehaviour target, string name, object arg)
        {
            foreach (MethodInfo m in Find(target.GetType(), name))
            {
                int count = m.GetParameters().Length;
                if (typeof(IEnumerator).IsAssignableFrom(m.ReturnType) && (count == 0 || count == 1))
                {
                    return Invoke(m, target, count == 0 ? null : new[] { arg }) as IEnumerator;
                }
            }
            return null;
        }

        internal static object Invoke(MethodInfo m, object target, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Engine.ReportException(e.InnerException ?? e);
                return null;
            }
        }
    }
}
