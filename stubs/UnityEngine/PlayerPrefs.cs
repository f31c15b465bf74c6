// Stand-in for Unity's PlayerPrefs (UnityEngine): ints, floats and strings kept in memory and in a JSON file named by FilePath.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> s_Ints = new Dictionary<string, int>();
        private static Dictionary<string, float> s_Floats = new Dictionary<string, float>();
        private static Dictionary<string, string> s_Strings = new Dictionary<string, string>();
        private static string s_FilePath;

        /// <summary>Hosting API: the JSON file of the preferences; read when set, written by Save (null: memory only).</summary>
        public static string FilePath
        {
            get { return s_FilePath; }
            set
            {
                s_FilePath = value;
                Load();
            }
        }

        public static void SetInt(string key, int value)
        {
            Remove(key);
            s_Ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return s_Ints.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Remove(key);
            s_Strings[key] = value ?? "";
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            string v;
            return s_Strings.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return s_Ints.ContainsKey(key) || s_Floats.ContainsKey(key) || s_Strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Remove(key);
        }

        public static void DeleteAll()
        {
            s_Ints.Clear();
            s_Floats.Clear();
            s_Strings.Clear();
        }

        public static void Save()
        {
            // With no FilePath, Save does nothing and the values last only as long as the process.
            // Unity writes them to the platform's preference storage, and also saves by itself
            // when the application quits, while this stub writes only on an explicit Save.
            if (string.IsNullOrEmpty(s_FilePath))
            {
                return;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                JsonWriterOptions options = new JsonWriterOptions { Indented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
                using (Utf8JsonWriter w = new Utf8JsonWriter(stream, options))
                {
                    w.WriteStartObject();
                    w.WriteStartObject("ints");
                    foreach (KeyValuePair<string, int> pair in s_Ints)
                    {
                        w.WriteNumber(pair.Key, pair.Value);
                    }
                    w.WriteEndObject();
                    w.WriteStartObject("floats");
                    foreach (KeyValuePair<string, float> pair in s_Floats)
                    {
                        w.WriteNumber(pair.Key, pair.Value);
                    }
                    w.WriteEndObject();
                    w.WriteStartObject("strings");
                    foreach (KeyValuePair<string, string> pair in s_Strings)
                    {
                        w.WriteString(pair.Key, pair.Value);
                    }
                    w.WriteEndObject();
                    w.WriteEndObject();
                }
                string directory = Path.GetDirectoryName(Path.GetFullPath(s_FilePath));
                Directory.CreateDirectory(directory);
                File.WriteAllText(s_FilePath, Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        private static void Remove(string key)
        {
            s_Ints.Remove(key);
            s_Floats.Remove(key);
            s_Strings.Remove(key);
        }

        private static void Load()
        {
            DeleteAll();
            if (string.IsNullOrEmpty(s_FilePath) || !File.Exists(s_FilePath))
            {
                return;
            }
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(s_FilePath)))
            {
                JsonElement section;
                if (doc.RootElement.TryGetProperty("ints", out section))
                {
                    foreach (JsonProperty p in section.EnumerateObject())
                    {
                        s_Ints[p.Name] = p.Value.GetInt32();
                    }
                }
                if (doc.RootElement.TryGetProperty("floats", out section))
                {
                    foreach (JsonProperty p in section.EnumerateObject())
                    {
                        s_Floats[p.Name] = p.Value.GetSingle();
                    }
                }
                if (doc.RootElement.TryGetProperty("strings", out section))
                {
                    foreach (JsonProperty p in section.EnumerateObject())
                    {
                        s_Strings[p.Name] = p.Value.GetString();
                    }
                }
            }
        }
    }
}
