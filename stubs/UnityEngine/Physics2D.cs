// Stand-in for Unity's 2D physics (UnityEngine): box colliders queried by point or ray, topmost (newest) first.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        internal virtual bool Contains(Vector2 point)
        {
            return false;
        }

        internal virtual bool RayDistance(Vector2 origin, Vector2 direction, float maxDistance, out float distance)
        {
            distance = 0f;
            return false;
        }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        internal Vector2 m_Size = Vector2.one;

        public Vector2 size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        private Vector2 center
        {
            // The box is centred on the transform's position and ignores the object's scale and
            // rotation; Unity's BoxCollider2D also has an offset and follows the transform's scale
            // and rotation.
            get { return (Vector2)transform.position; }
        }

        internal override bool Contains(Vector2 point)
        {
            Vector2 c = center;
            return Math.Abs(point.x - c.x) <= m_Size.x * 0.5f && Math.Abs(point.y - c.y) <= m_Size.y * 0.5f;
        }

        internal override bool RayDistance(Vector2 origin, Vector2 direction, float maxDistance, out float distance)
        {
            Vector2 c = center;
            float enter = 0f;
            float exit = maxDistance;
            float[] o = { origin.x, origin.y };
            float[] d = { direction.x, direction.y };
            float[] min = { c.x - m_Size.x * 0.5f, c.y - m_Size.y * 0.5f };
            float[] max = { c.x + m_Size.x * 0.5f, c.y + m_Size.y * 0.5f };
            for (int i = 0; i < 2; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                    {
                        distance = 0f;
                        return false;
                    }
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i];
                float t2 = (max[i] - o[i]) / d[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            distance = enter;
            return enter <= exit;
        }
    }

    /// <summary>
    /// Empty in this stub, so nothing is simulated (no gravity, velocity or collisions), unlike
    /// Unity, where a Rigidbody2D moves its object under physics.
    /// </summary>
    public sealed class Rigidbody2D : Component
    {
    }

    public struct RaycastHit2D
    {
        internal Collider2D m_Collider;

        public Collider2D collider
        {
            get { return m_Collider; }
        }
    }

    public static class Physics2D
    {
        public const int AllLayers = -1;

        private static List<Collider2D> Candidates(int layerMask)
        {
            List<Collider2D> result = new List<Collider2D>();
            foreach (Component c in Engine.FindComponents(typeof(Collider2D)))
            {
                Collider2D col = (Collider2D)c;
                if (col.m_Enabled && (layerMask & (1 << col.gameObject.layer)) != 0)
                {
                    result.Add(col);
                }
            }
            // Topmost first: the most recently created object.
            result.Sort((a, b) => b.gameObject.m_InstanceID != a.gameObject.m_InstanceID
                ? b.gameObject.m_InstanceID.CompareTo(a.gameObject.m_InstanceID)
                : b.m_InstanceID.CompareTo(a.m_InstanceID));
            return result;
        }

        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = AllLayers)
        {
            return Candidates(layerMask).FindAll(c => c.Contains(point)).ToArray();
        }

        /// <summary>A zero direction is a point query; otherwise the nearest box along the ray (ties: topmost).</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            RaycastHit2D best = default(RaycastHit2D);
            float bestDistance = float.PositiveInfinity;
            Vector2 dir = direction.normalized;
            foreach (Collider2D c in Candidates(layerMask))
            {
                float d = 0f;
                bool hit = dir == Vector2.zero ? c.Contains(origin) : c.RayDistance(origin, dir, distance, out d);
                if (hit && d < bestDistance)
                {
                    bestDistance = d;
                    best.m_Collider = c;
                }
            }
            return best;
        }
    }
}
