// Stand-in for Unity's engine core (UnityEngine): Unity's serialization rules, shared by Instantiate, JsonUtility and Resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Serializer
    {
        private const BindingFlags InstanceFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        internal static bool IsStubType(Type t)
        {
            return t.Assembly == typeof(Object).Assembly;
        }

        /// <summary>
        /// The serialized fields of a type, base classes first: public or [SerializeField] (every field of the
        /// stand-ins' own components), not [NonSerialized], static or readonly, of a serializable type.
        /// </summary>
        internal static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] fields;
            if (s_Fields.TryGetValue(type, out fields))
            {
                return fields;
            }
            List<Type> chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component)
                && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(ValueType); t = t.BaseType)
            {
                chain.Insert(0, t);
            }
            List<FieldInfo> list = new List<FieldInfo>();
            foreach (Type t in chain)
            {
                foreach (FieldInfo f in t.GetFields(InstanceFields))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || !IsSerializableType(f.FieldType))
                    {
                        continue;
                    }
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField), false) || (IsStubType(t) && typeof(Object).IsAssignableFrom(t)))
                    {
                        list.Add(f);
                    }
                }
            }
            fields = list.ToArray();
            s_Fields[type] = fields;
            return fields;
        }

        internal static bool IsSerializableType(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsSerializableElement(t.GetGenericArguments()[0]);
            }
            return IsSerializableElement(t);
        }

        private static bool IsSerializableElement(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return t != typeof(IntPtr) && t != typeof(UIntPtr);
            }
            return IsSerializableCustom(t);
        }

        /// <summary>A [Serializable] class or struct of the game or of the stand-ins (not a .NET type, not a delegate, not abstract).</summary>
        internal static bool IsSerializableCustom(Type t)
        {
            if (t.IsArray || t.IsPrimitive || t.IsEnum || t.IsInterface || t.IsAbstract || t.IsPointer || t.ContainsGenericParameters)
            {
                return false;
            }
            if (!t.IsDefined(typeof(SerializableAttribute), false) || typeof(Delegate).IsAssignableFrom(t))
            {
                return false;
            }
            string ns = t.Namespace ?? "";
            return !(ns == "System" || ns.StartsWith("System.") || ns == "Microsoft" || ns.StartsWith("Microsoft."));
        }

        internal static object NewInstance(Type t)
        {
            if (t.IsValueType)
            {
                return Activator.CreateInstance(t);
            }
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                return Activator.CreateInstance(t, true);
            }
            return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
        }

        /// <summary>Marks a value that Unity would not serialize (the target keeps its own value).</summary>
        internal static object Skip = new object();

        /// <summary>Copies a field value as Unity's Instantiate does: objects remapped inside the clone, serializable values deep-copied.</summary>
        internal static object CloneValue(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            // A null stays null in the clone. Unity does not support null for custom serializable
            // classes, so its clone gets a new instance instead.
            if (value == null)
            {
                return null;
            }
            Object obj = value as Object;
            if (obj != null || value is Object)
            {
                Object mapped;
                return map.TryGetValue((Object)value, out mapped) ? mapped : value;
            }
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum || t == typeof(string))
            {
                return value;
            }
            if (depth > 10)
            {
                return Skip;
            }
            UnityEvent evt = value as UnityEvent;
            if (evt != null)
            {
                UnityEvent copy = (UnityEvent)NewInstance(t);
                foreach (UnityAction call in evt.m_Listeners)
                {
                    Object target = call.Target as Object;
                    Object mapped;
                    if (target != null && map.TryGetValue(target, out mapped))
                    {
                        copy.m_Listeners.Add((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), mapped, call.Method));
                    }
                    else
                    {
                        copy.m_Listeners.Add(call);
                    }
                }
                return copy;
            }
            Array array = value as Array;
            if (array != null)
            {
                Type element = t.GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object v = CloneValue(array.GetValue(i), element, map, depth + 1);
                    copy.SetValue(v == Skip ? null : v, i);
                }
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = t.GetGenericArguments()[0];
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value)
                {
                    object v = CloneValue(item, element, map, depth + 1);
                    copy.Add(v == Skip ? null : v);
                }
                return copy;
            }
            if (IsSerializableCustom(t))
            {
                // The copy takes the runtime type of the value. Without [SerializeReference],
                // Unity serializes a custom class as its declared field type, so a derived
                // instance comes back as the base type.
                object copy = NewInstance(t);
                CopyFields(value, copy, Fields(t), map, depth + 1);
                return copy;
            }
            return Skip;
        }

        internal static void CopyFields(object source, object target, FieldInfo[] fields, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in fields)
            {
                object v = CloneValue(f.GetValue(source), f.FieldType, map, depth);
                if (v != Skip)
                {
                    f.SetValue(target, v);
                }
            }
        }
    }
}
