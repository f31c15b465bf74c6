// Stand-in for Unity's engine core (UnityEngine): domain-reload-like re-initialization of static fields for Engine.Reset.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class StaticReset
    {
        private const BindingFlags StaticFields = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Sets every non-readonly, non-const static field to its default, then re-runs the type initializers
        /// (not those of compiler-generated classes, whose lambda caches are only cleared); static readonly
        /// fields keep their values. Closed generic base types of the assemblies' types (e.g. Singleton&lt;X&gt;)
        /// are included.
        /// </summary>
        internal static void Run(List<Assembly> assemblies)
        {
            List<Type> types = new List<Type>();
            HashSet<Type> seen = new HashSet<Type>();
            foreach (Assembly assembly in assemblies)
            {
                foreach (Type t in LoadableTypes(assembly))
                {
                    if (!t.ContainsGenericParameters && seen.Add(t))
                    {
                        types.Add(t);
                    }
                    for (Type b = t.BaseType; b != null; b = b.BaseType)
                    {
                        if (b.IsConstructedGenericType && !b.ContainsGenericParameters
                            && assemblies.Contains(b.GetGenericTypeDefinition().Assembly) && seen.Add(b))
                        {
                            types.Add(b);
                        }
                    }
                }
            }
            foreach (Type t in types)
            {
                foreach (FieldInfo f in t.GetFields(StaticFields))
                {
                    // Pointer-typed statics keep their values, unlike a real domain reload, which
                    // rebuilds every static.
                    if (f.IsLiteral || f.IsInitOnly || f.FieldType.IsPointer || f.FieldType.IsByRefLike)
                    {
                        continue;
                    }
                    try
                    {
                        f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine("Engine.Reset: cannot clear " + t.FullName + "." + f.Name + ": " + e.Message);
                    }
                }
            }
            // Initializers run here eagerly, in type order. After a real reload, each runs only
            // when its type is first used.
            foreach (Type t in types)
            {
                ConstructorInfo init = t.TypeInitializer;
                if (init == null || IsCompilerGenerated(t))
                {
                    continue;
                }
                List<KeyValuePair<FieldInfo, object>> kept = new List<KeyValuePair<FieldInfo, object>>();
                foreach (FieldInfo f in t.GetFields(StaticFields))
                {
                    if (f.IsInitOnly && !f.IsLiteral && !f.FieldType.IsByRefLike)
                    {
                        kept.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
                    }
                }
                // A failure is only logged, and the type stays usable with whatever fields were
                // already set. A failing type initializer in .NET instead makes every later use of
                // the type throw TypeInitializationException.
                try
                {
                    Call(init);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Engine.Reset: the type initializer of " + t.FullName + " failed: " + e);
                }
                foreach (KeyValuePair<FieldInfo, object> pair in kept)
                {
                    if (!ReferenceEquals(pair.Key.GetValue(null), pair.Value) && !Equals(pair.Key.GetValue(null), pair.Value))
                    {
                        Restore(pair.Key, pair.Value);
                    }
                }
            }
        }

        // ConstructorInfo.Invoke does not re-run an initializer that already ran, so it is called through IL.
        private static void Call(ConstructorInfo init)
        {
            DynamicMethod method = new DynamicMethod("Reinitialize", typeof(void), Type.EmptyTypes, typeof(StaticReset).Module, true);
            ILGenerator il = method.GetILGenerator();
            il.Emit(OpCodes.Call, init);
            il.Emit(OpCodes.Ret);
            ((Action)method.CreateDelegate(typeof(Action)))();
        }

        // Static readonly fields keep the value they had (code compiled against them may have it inlined).
        private static void Restore(FieldInfo field, object value)
        {
            DynamicMethod method = new DynamicMethod("Restore", typeof(void), new[] { typeof(object) }, typeof(StaticReset).Module, true);
            ILGenerator il = method.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(field.FieldType.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, field.FieldType);
            il.Emit(OpCodes.Stsfld, field);
            il.Emit(OpCodes.Ret);
            ((Action<object>)method.CreateDelegate(typeof(Action<object>)))(value);
        }

        private static bool IsCompilerGenerated(Type t)
        {
            for (Type c = t; c != null; c = c.DeclaringType)
            {
                if (c.IsDefined(typeof(CompilerGeneratedAttribute), false) || c.Name.StartsWith("<"))
                {
                    return true;
                }
            }
            return false;
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                List<Type> types = new List<Type>();
                foreach (Type t in e.Types)
                {
                    if (t != null)
                    {
                        types.Add(t);
                    }
                }
                return types;
            }
        }
    }
}
