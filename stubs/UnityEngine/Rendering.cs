// Stand-in for Unity's engine core (UnityEngine): Camera (screen = world), renderers, sprites, particles, canvas and audio types.
using System;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        internal Color m_BackgroundColor = new Color(0.192156866f, 0.3019608f, 0.474509817f, 0f);

        /// <summary>The first enabled Camera on an active object of the loaded scenes.</summary>
        public static Camera main
        {
            // Any enabled camera qualifies here, unlike Unity, whose Camera.main only considers
            // cameras tagged MainCamera.
            get
            {
                foreach (Component c in Engine.FindComponents(typeof(Camera)))
                {
                    if (((Camera)c).m_Enabled)
                    {
                        return (Camera)c;
                    }
                }
                return null;
            }
        }

        public Color backgroundColor
        {
            get { return m_BackgroundColor; }
            set { m_BackgroundColor = value; }
        }

        /// <summary>
        /// Returns the point unchanged, unlike Unity, which maps it through the camera's view and
        /// projection and the screen size.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }

        /// <summary>
        /// The identity map here too; Unity projects the world point to pixel coordinates.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }
    }

    public class Renderer : Component
    {
        internal bool m_Enabled = true;
        internal int m_SortingOrder;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public int sortingOrder
        {
            get { return m_SortingOrder; }
            set { m_SortingOrder = value; }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        internal Sprite m_Sprite;
        internal Color m_Color = Color.white;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    /// <summary>A blank placeholder sprite: only its name (new Sprite { name = "..." }).</summary>
    public sealed class Sprite : Object
    {
    }

    [Serializable]
    public class Gradient
    {
    }

    public enum ParticleSystemGradientMode
    {
        Color = 0,
        TwoGradients = 3
    }

    public sealed class ParticleSystem : Component
    {
        internal MinMaxGradient m_TrailColorOverLifetime = new MinMaxGradient(Color.white);

        public TrailModule trails
        {
            get { return new TrailModule(this); }
        }

        public struct TrailModule
        {
            private ParticleSystem m_ParticleSystem;

            internal TrailModule(ParticleSystem particleSystem)
            {
                m_ParticleSystem = particleSystem;
            }

            public MinMaxGradient colorOverLifetime
            {
                get { return m_ParticleSystem.m_TrailColorOverLifetime; }
                set { m_ParticleSystem.m_TrailColorOverLifetime = value; }
            }
        }

        [Serializable]
        public struct MinMaxGradient
        {
            [SerializeField] private ParticleSystemGradientMode m_Mode;
            [SerializeField] private Color m_ColorMax;

            public MinMaxGradient(Color color)
            {
                m_Mode = ParticleSystemGradientMode.Color;
                m_ColorMax = color;
            }

            /// <summary>
            /// Both gradient arguments are dropped here, unlike Unity, which keeps them as
            /// gradientMin and gradientMax.
            /// </summary>
            public MinMaxGradient(Gradient min, Gradient max)
            {
                m_Mode = ParticleSystemGradientMode.TwoGradients;
                m_ColorMax = Color.white;
            }

            public ParticleSystemGradientMode mode
            {
                get { return m_Mode; }
                set { m_Mode = value; }
            }

            public Color color
            {
                get { return m_ColorMax; }
            }

            public static implicit operator MinMaxGradient(Color color)
            {
                return new MinMaxGradient(color);
            }
        }
    }

    public sealed class Canvas : Behaviour
    {
    }

    public sealed class CanvasGroup : Behaviour
    {
        internal float m_Alpha = 1f;
        internal bool m_Interactable = true;

        public float alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = Mathf.Clamp01(value); }
        }

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }
    }

    /// <summary>A named placeholder clip (no samples).</summary>
    public sealed class AudioClip : Object
    {
    }

    /// <summary>Plays nothing.</summary>
    public sealed class AudioSource : Behaviour
    {
    }
}
