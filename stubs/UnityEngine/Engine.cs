// Stand-in for Unity's engine core (UnityEngine): the host's Engine (frame loop, activation, destruction, reset).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The hosting API: what Unity's player loop does, driven by the host.</summary>
    public static class Engine
    {
        internal static List<GameObject> s_Objects = new List<GameObject>();
        internal static List<Behaviour> s_Behaviours = new List<Behaviour>();
        internal static int s_Suspend;
        private static List<Action<float>> s_Tickers = new List<Action<float>>();

        /// <summary>Exceptions thrown by game code called from the engine (logged, then the frame goes on, as in Unity).</summary>
        public static List<Exception> Exceptions = new List<Exception>();

        public static IEnumerable<GameObject> SceneObjects
        {
            get
            {
                List<GameObject> result = new List<GameObject>();
                foreach (GameObject go in s_Objects)
                {
                    if (InLoadedScene(go))
                    {
                        result.Add(go);
                    }
                }
                return result;
            }
        }

        public static void Reset(params Assembly[] gameAssemblies)
        {
            foreach (GameObject go in s_Objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components)
                {
                    c.m_Destroyed = true;
                }
            }
            List<Assembly> assemblies = new List<Assembly> { typeof(Engine).Assembly };
            if (gameAssemblies != null)
            {
                foreach (Assembly a in gameAssemblies)
                {
                    if (a != null && !assemblies.Contains(a))
                    {
                        assemblies.Add(a);
                    }
                }
            }
            StaticReset.Run(assemblies);
        }

        public static void Frame(float dt)
        {
            // deltaTime takes dt as given with no cap, while Unity limits it to
            // Time.maximumDeltaTime.
            Time.s_DeltaTime = dt;
            Time.s_UnscaledDeltaTime = dt;
            Time.s_Time += dt;
            Time.s_FrameCount++;

            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if (mb != null && mb.m_EnabledState && !mb.m_Started && !mb.m_Destroyed)
                {
                    mb.m_Started = true;
                    Messages.Send(mb, "Start");
                }
            }
            // FixedUpdate runs exactly once per Frame whatever dt is, while Unity runs it zero or
            // more times per frame on a fixed timestep, so one long dt here gives a single
            // FixedUpdate where Unity would give several.
            SendToStarted("FixedUpdate");
            SendToStarted("Update");
            Coroutines.RunInvokes();
            Coroutines.RunFrame();
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                Animator a = b as Animator;
                if (a != null && a.m_EnabledState && !a.m_Destroyed)
                {
                    a.Advance(dt);
                }
            }
            foreach (Action<float> tick in s_Tickers.ToArray())
            {
                try
                {
                    tick(Time.s_DeltaTime);
                }
                catch (Exception e)
                {
                    ReportException(e);
                }
            }
        }

        public static void Advance(float seconds, float dt = 0.02f)
        {
            double left = seconds;
            while (left > 1e-6)
            {
                float step = (float)Math.Min(dt, left);
                Frame(step);
                left -= step;
            }
        }

        public static void AddTicker(Action<float> tick)
        {
            s_Tickers.Add(tick);
        }

        public static void ApplicationPause(bool paused)
        {
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if (mb != null && mb.m_EnabledState && !mb.m_Destroyed)
                {
                    Messages.SendWithArg(mb, "OnApplicationPause", paused);
                }
            }
        }

        public static void Quit()
        {
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if (mb != null && mb.m_EnabledState && !mb.m_Destroyed)
                {
                    Messages.Send(mb, "OnApplicationQuit");
                }
            }
            PlayerPrefs.Save();
        }

        public static void MakePrefab(GameObject go)
        {
            if (go.m_Transform.m_Parent != null)
            {
                go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
                go.m_Transform.m_Parent = null;
            }
            MoveToScene(go, null);
        }

        private static void SendToStarted(string message)
        {
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                MonoBehaviour mb = b as MonoBehaviour;
                if (mb != null && mb.m_Started && mb.m_EnabledState && !mb.m_Destroyed)
                {
                    Messages.Send(mb, message);
                }
            }
        }

        internal static void ReportException(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static bool InLoadedScene(GameObject go)
        {
            return !go.m_Destroyed && go.m_Scene != null && go.m_Scene.m_Loaded;
        }

        internal static void RegisterGameObject(GameObject go)
        {
            go.m_Scene = SceneManager.SceneForNewObject();
            s_Objects.Add(go);
        }

        internal static void RegisterComponent(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b != null)
            {
                s_Behaviours.Add(b);
            }
        }

        internal static void MoveToScene(GameObject go, SceneData scene)
        {
            go.m_Scene = scene;
            foreach (Transform child in go.m_Transform.m_Children)
            {
                MoveToScene(child.m_GameObject, scene);
            }
        }

        internal static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
            {
                go = ((Component)target).gameObject;
            }
            if (go == null)
            {
                return;
            }
            MoveToScene(go.m_Transform.root.m_GameObject, SceneManager.DontDestroyScene());
        }

        internal static IEnumerable<Component> FindComponents(Type type)
        {
            List<Component> result = new List<Component>();
            foreach (GameObject go in s_Objects)
            {
                if (InLoadedScene(go) && go.activeInHierarchy)
                {
                    foreach (Component c in go.m_Components)
                    {
                        if (type.IsInstanceOfType(c))
                        {
                            result.Add(c);
                        }
                    }
                }
            }
            return result;
        }

        // Activation: Awake on first activation, then OnEnable/OnDisable following activeInHierarchy && enabled.

        internal static void SyncTree(GameObject go)
        {
            if (s_Suspend > 0 || !InLoadedScene(go))
            {
                return;
            }
            SyncObject(go);
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                SyncTree(child.m_GameObject);
            }
        }

        internal static void SyncObject(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b != null && b.m_GameObject == go)
                {
                    SyncBehaviour(b);
                }
            }
        }

        internal static void SyncBehaviour(Behaviour b)
        {
            GameObject go = b.m_GameObject;
            if (s_Suspend > 0 || b.m_Destroyed || go == null || !InLoadedScene(go))
            {
                return;
            }
            MonoBehaviour mb = b as MonoBehaviour;
            if (!b.m_Awoken && go.activeInHierarchy)
            {
                b.m_Awoken = true;
                if (mb != null)
                {
                    Messages.Send(mb, "Awake");
                }
            }
            bool want = !b.m_Destroyed && b.m_Enabled && go.activeInHierarchy;
            if (want && !b.m_EnabledState)
            {
                b.m_EnabledState = true;
                (b as Animator)?.OnEnabled();
                if (mb != null)
                {
                    Messages.Send(mb, "OnEnable");
                }
            }
            else if (!want && b.m_EnabledState)
            {
                b.m_EnabledState = false;
                if (mb != null)
                {
                    Messages.Send(mb, "OnDisable");
                }
            }
            if (mb != null && !go.activeInHierarchy)
            {
                Coroutines.Stop(mb, c => true);
            }
        }

        // Destruction: at once, when the scene of the object unloads.

        internal static void DestroyNow(GameObject go)
        {
            if (Object.IsNull(go))
            {
                return;
            }
            bool messages = InLoadedScene(go);
            if (messages)
            {
                SendDestroyMessages(go);
            }
            if (go.m_Transform.m_Parent != null)
            {
                go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
            }
            Forget(go);
        }

        private static void SendDestroyMessages(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b != null)
                {
                    SendDestroyMessages(b);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                SendDestroyMessages(child.m_GameObject);
            }
        }

        private static void SendDestroyMessages(Behaviour b)
        {
            if (b.m_Destroyed)
            {
                return;
            }
            MonoBehaviour mb = b as MonoBehaviour;
            if (b.m_EnabledState)
            {
                b.m_EnabledState = false;
                if (mb != null)
                {
                    Messages.Send(mb, "OnDisable");
                }
            }
            if (b.m_Awoken && mb != null)
            {
                Messages.Send(mb, "OnDestroy");
            }
        }

        private static void Forget(GameObject go)
        {
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                Forget(child.m_GameObject);
            }
            foreach (Component c in go.m_Components.ToArray())
            {
                ForgetComponent(c);
            }
            go.m_Destroyed = true;
            s_Objects.Remove(go);
        }

        private static void ForgetComponent(Component c)
        {
            c.m_Destroyed = true;
            Behaviour b = c as Behaviour;
            if (b != null)
            {
                s_Behaviours.Remove(b);
            }
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Coroutines.Forget(mb);
            }
        }
    }
}
