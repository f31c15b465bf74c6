// Stand-in for Unity's scene management (UnityEngine.SceneManagement): scenes built by registered builders.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    internal class SceneData
    {
        internal int m_BuildIndex;
        internal bool m_Loaded;
    }

    public struct Scene
    {
        internal SceneData m_Data;

        internal Scene(SceneData data)
        {
            m_Data = data;
        }

        public bool isLoaded
        {
            get { return m_Data != null && m_Data.m_Loaded; }
        }
    }

    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1
    }

    public static class SceneManager
    {
        private static Dictionary<int, Action> s_Registered = new Dictionary<int, Action>();
        private static List<SceneData> s_Loaded = new List<SceneData>();
        private static SceneData s_Active;
        private static SceneData s_Building;
        private static SceneData s_DontDestroy;

        /// <summary>Hosting API: the builder creates the scene's objects; their Awake/OnEnable come after it returns.</summary>
        public static void RegisterScene(int buildIndex, Action build)
        {
            s_Registered[buildIndex] = build;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            // Loads at once: the builder runs and the new objects get Awake and OnEnable before
            // this returns, while Unity's LoadScene completes only in the next frame.
            Load(sceneBuildIndex, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (Load(sceneBuildIndex, mode) == null)
            {
                return null;
            }
            // The operation is already complete when returned, because the load ran synchronously
            // above, while Unity's asynchronous load spreads over later frames.
            AsyncOperation op = new AsyncOperation();
            op.Complete();
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex)
        {
            foreach (SceneData scene in s_Loaded)
            {
                if (scene.m_BuildIndex == sceneBuildIndex)
                {
                    // Any loaded scene is unloaded here, even the last one, which Unity refuses to
                    // unload.
                    Unload(scene);
                    AsyncOperation op = new AsyncOperation();
                    op.Complete();
                    return op;
                }
            }
            Debug.LogError("Scene to unload is invalid: " + sceneBuildIndex);
            return null;
        }

        public static Scene GetSceneAt(int index)
        {
            if (index < 0 || index >= s_Loaded.Count)
            {
                throw new ArgumentException("Invalid scene index: " + index);
            }
            return new Scene(s_Loaded[index]);
        }

        public static bool SetActiveScene(Scene scene)
        {
            if (scene.m_Data == null || !scene.m_Data.m_Loaded || scene.m_Data == s_DontDestroy)
            {
                return false;
            }
            s_Active = scene.m_Data;
            return true;
        }

        private static SceneData Load(int buildIndex, LoadSceneMode mode)
        {
            Action build;
            if (!s_Registered.TryGetValue(buildIndex, out build))
            {
                Debug.LogError("Scene with build index " + buildIndex + " couldn't be loaded because it has not been added to the build settings");
                return null;
            }
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData old in s_Loaded.ToArray())
                {
                    Unload(old);
                }
            }
            SceneData scene = new SceneData { m_BuildIndex = buildIndex, m_Loaded = true };
            s_Loaded.Add(scene);
            if (mode == LoadSceneMode.Single || s_Active == null)
            {
                s_Active = scene;
            }
            HashSet<GameObject> before = new HashSet<GameObject>(Engine.s_Objects);
            SceneData outer = s_Building;
            s_Building = scene;
            Engine.s_Suspend++;
            try
            {
                if (build != null)
                {
                    build();
                }
            }
            catch (Exception e)
            {
                Engine.ReportException(e);
            }
            finally
            {
                Engine.s_Suspend--;
                s_Building = outer;
            }
            if (Engine.s_Suspend == 0)
            {
                // the scene's objects, and those the build moved out of it (DontDestroyOnLoad)
                foreach (GameObject go in Engine.s_Objects.ToArray())
                {
                    if (!before.Contains(go) && !go.m_Destroyed)
                    {
                        Engine.SyncObject(go);
                    }
                }
            }
            return scene;
        }

        private static void Unload(SceneData scene)
        {
            foreach (GameObject go in Engine.s_Objects.ToArray())
            {
                if (go.m_Scene == scene && go.m_Transform.m_Parent == null)
                {
                    Engine.DestroyNow(go);
                }
            }
            scene.m_Loaded = false;
            s_Loaded.Remove(scene);
            if (s_Active == scene)
            {
                s_Active = s_Loaded.Count > 0 ? s_Loaded[0] : null;
            }
        }

        internal static SceneData SceneForNewObject()
        {
            if (s_Building != null)
            {
                return s_Building;
            }
            if (s_Active == null)
            {
                s_Active = new SceneData { m_BuildIndex = -1, m_Loaded = true };
                s_Loaded.Add(s_Active);
            }
            return s_Active;
        }

        internal static SceneData DontDestroyScene()
        {
            if (s_DontDestroy == null)
            {
                s_DontDestroy = new SceneData { m_BuildIndex = -1, m_Loaded = true };
            }
            return s_DontDestroy;
        }
    }
}
