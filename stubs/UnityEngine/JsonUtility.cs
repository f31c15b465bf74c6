// Stand-in for Unity's JsonUtility (UnityEngine): Unity's serialization rules over System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return "";
            }
            return JsonIO.Write(obj, prettyPrint);
        }

        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            }
            object result = Serializer.NewInstance(type);
            JsonIO.Populate(json, result);
            return result;
        }
    }

    /// <summary>
    /// Reads and writes objects by Unity's rules (see Serializer.Fields). Enums are written as numbers and read
    /// from a number or a member name; a string in a UnityEngine.Object field names an asset: a blank Sprite or
    /// AudioClip of that name, or the ScriptableObject that Resources.Load finds at that path.
    /// </summary>
    internal static class JsonIO
    {
        private static JsonDocumentOptions s_ReadOptions = new JsonDocumentOptions
        {
            AllowTrailingCommas = true,
            CommentHandling = JsonCommentHandling.Skip
        };

        internal static void Populate(string json, object target)
        {
            JsonDocument doc;
            try
            {
                doc = JsonDocument.Parse(json, s_ReadOptions);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message);
            }
            using (doc)
            {
                if (doc.RootElement.ValueKind != JsonValueKind.Object)
                {
                    throw new ArgumentException("JSON must represent an object type.");
                }
                PopulateObject(doc.RootElement, target);
            }
        }

        private static void PopulateObject(JsonElement element, object target)
        {
            foreach (FieldInfo f in Serializer.Fields(target.GetType()))
            {
                JsonElement value;
                if (!element.TryGetProperty(f.Name, out value))
                {
                    continue;
                }
                bool ok;
                object v = Read(value, f.FieldType, f.GetValue(target), out ok);
                if (ok)
                {
                    f.SetValue(target, v);
                }
            }
        }

        private static object Read(JsonElement e, Type t, object current, out bool ok)
        {
            ok = true;
            JsonValueKind kind = e.ValueKind;
            if (typeof(Object).IsAssignableFrom(t))
            {
                if (kind == JsonValueKind.String)
                {
                    return Asset(e.GetString(), t);
                }
                return null;
            }
            if (t == typeof(string))
            {
                if (kind == JsonValueKind.String)
                {
                    return e.GetString();
                }
                if (kind == JsonValueKind.Number || kind == JsonValueKind.True || kind == JsonValueKind.False)
                {
                    return e.GetRawText();
                }
                ok = kind == JsonValueKind.Null;
                return null;
            }
            if (t == typeof(bool))
            {
                if (kind == JsonValueKind.True || kind == JsonValueKind.False)
                {
                    return kind == JsonValueKind.True;
                }
                if (kind == JsonValueKind.Number)
                {
                    return e.GetDouble() != 0.0;
                }
                ok = false;
                return null;
            }
            if (t.IsEnum)
            {
                if (kind == JsonValueKind.Number)
                {
                    return Enum.ToObject(t, e.GetInt64());
                }
                object parsed;
                if (kind == JsonValueKind.String && Enum.TryParse(t, e.GetString(), true, out parsed))
                {
                    return parsed;
                }
                ok = false;
                return null;
            }
            if (t.IsPrimitive)
            {
                return ReadNumber(e, t, out ok);
            }
            // An element type that is itself an array or list is handled here by recursion, so
            // nested containers are read and written; Unity's serializer does not support nested
            // containers.
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                if (kind != JsonValueKind.Array)
                {
                    ok = false;
                    return null;
                }
                Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (JsonElement item in e.EnumerateArray())
                {
                    bool itemOk;
                    object v = Read(item, element, null, out itemOk);
                    items.Add(itemOk ? v : Default(element));
                }
                if (!t.IsArray)
                {
                    return items;
                }
                Array array = Array.CreateInstance(element, items.Count);
                items.CopyTo(array, 0);
                return array;
            }
            if (Serializer.IsSerializableCustom(t) && kind == JsonValueKind.Object)
            {
                object instance = current ?? Serializer.NewInstance(t);
                PopulateObject(e, instance);
                return instance;
            }
            ok = false;
            return null;
        }

        private static object Default(Type t)
        {
            if (t.IsValueType)
            {
                return Activator.CreateInstance(t);
            }
            if (Serializer.IsSerializableCustom(t))
            {
                return Serializer.NewInstance(t);
            }
            return null;
        }

        private static object ReadNumber(JsonElement e, Type t, out bool ok)
        {
            ok = true;
            double d;
            if (e.ValueKind == JsonValueKind.String)
            {
                if (!double.TryParse(e.GetString(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                {
                    ok = false;
                    return null;
                }
            }
            else if (e.ValueKind == JsonValueKind.Number)
            {
                long l;
                if (t == typeof(long) && e.TryGetInt64(out l))
                {
                    return l;
                }
                ulong u;
                if (t == typeof(ulong) && e.TryGetUInt64(out u))
                {
                    return u;
                }
                d = e.GetDouble();
            }
            else
            {
                ok = false;
                return null;
            }
            if (t == typeof(float))
            {
                return (float)d;
            }
            if (t == typeof(double))
            {
                return d;
            }
            return Convert.ChangeType(Math.Round(d), t, CultureInfo.InvariantCulture);
        }

        private static object Asset(string name, Type t)
        {
            if (t == typeof(Sprite))
            {
                return new Sprite { name = name };
            }
            if (t == typeof(AudioClip))
            {
                return new AudioClip { name = name };
            }
            if (typeof(ScriptableObject).IsAssignableFrom(t))
            {
                return Resources.Load(name, t);
            }
            return null;
        }

        internal static string Write(object obj, bool pretty)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                JsonWriterOptions options = new JsonWriterOptions
                {
                    Indented = pretty,
                    IndentSize = 4,
                    Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
                };
                using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, options))
                {
                    WriteObject(writer, obj, 0);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static void WriteObject(Utf8JsonWriter w, object obj, int depth)
        {
            w.WriteStartObject();
            if (depth <= 10)
            {
                foreach (FieldInfo f in Serializer.Fields(obj.GetType()))
                {
                    w.WritePropertyName(f.Name);
                    WriteValue(w, f.GetValue(obj), f.FieldType, depth + 1);
                }
            }
            w.WriteEndObject();
        }

        private static void WriteValue(Utf8JsonWriter w, object v, Type t, int depth)
        {
            if (typeof(Object).IsAssignableFrom(t))
            {
                // Every UnityEngine.Object field is written as null here; Unity writes such a
                // reference as an object holding its instanceID.
                w.WriteNullValue();
            }
            else if (t == typeof(string))
            {
                w.WriteStringValue((string)v ?? "");
            }
            else if (t == typeof(bool))
            {
                w.WriteBooleanValue((bool)v);
            }
            else if (t.IsEnum)
            {
                w.WriteNumberValue(Convert.ToInt64(v, CultureInfo.InvariantCulture));
            }
            else if (t == typeof(float) || t == typeof(double))
            {
                double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (double.IsNaN(d) || double.IsInfinity(d))
                {
                    w.WriteStringValue(d.ToString(CultureInfo.InvariantCulture));
                }
                else if (t == typeof(float))
                {
                    w.WriteNumberValue((float)v);
                }
                else
                {
                    w.WriteNumberValue(d);
                }
            }
            else if (t == typeof(ulong))
            {
                w.WriteNumberValue((ulong)v);
            }
            else if (t.IsPrimitive)
            {
                w.WriteNumberValue(Convert.ToInt64(v, CultureInfo.InvariantCulture));
            }
            else if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                w.WriteStartArray();
                if (v != null)
                {
                    foreach (object item in (IEnumerable)v)
                    {
                        WriteValue(w, item, element, depth);
                    }
                }
                w.WriteEndArray();
            }
            else
            {
                WriteObject(w, v ?? Serializer.NewInstance(t), depth);
            }
        }
    }
}
