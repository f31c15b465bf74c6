// Stand-in for Unity's Resources (UnityEngine): ScriptableObjects read from Resources/<path>.json beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        public Object asset
        {
            get { return m_Asset; }
        }
    }

    public static class Resources
    {
        private static Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        /// <summary>A new ScriptableObject of that type filled from the JSON file, the same one for the same path; null if missing.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object cached;
            if (s_Cache.TryGetValue(path, out cached) && !Object.IsNull(cached))
            {
                return systemTypeInstance.IsInstanceOfType(cached) ? cached : null;
            }
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            // Only ScriptableObject types load here, unlike Unity, which also loads prefabs,
            // textures, audio and other assets.
            if (!typeof(ScriptableObject).IsAssignableFrom(systemTypeInstance) || systemTypeInstance.IsAbstract || !File.Exists(file))
            {
                return null;
            }
            ScriptableObject asset = ScriptableObject.CreateInstance(systemTypeInstance);
            asset.name = Path.GetFileName(path);
            s_Cache[path] = asset;
            JsonIO.Populate(File.ReadAllText(file), asset);
            return asset;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return LoadAsync(path, typeof(T));
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest();
            request.m_Asset = Load(path, type);
            // Completed at once, while Unity's request may finish on later frames.
            request.Complete();
            return request;
        }
    }
}
