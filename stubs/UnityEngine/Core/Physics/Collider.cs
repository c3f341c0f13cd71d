// Stand-in for UnityEngine.Collider (Unity engine): the base of the collider shapes (not added by itself), for
// raycasts and triggers; its world bounds come from the shape and the transform.
namespace UnityEngine
{
    public abstract class Collider : Component
    {
        internal bool m_Enabled = true;
        internal bool m_IsTrigger;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public bool isTrigger
        {
            get { return m_IsTrigger; }
            set { m_IsTrigger = value; }
        }

        /// <summary>The world-space box around the collider.</summary>
        public Bounds bounds
        {
            get { return WorldBounds(); }
        }

        internal virtual Bounds WorldBounds()
        {
            return BoxBounds(Vector3.zero, Vector3.one);
        }

        /// <summary>World bounds of a local box (centre, size) through the transform.</summary>
        internal Bounds BoxBounds(Vector3 center, Vector3 size)
        {
            Transform t = transform;
            Vector3 e = size * 0.5f;
            Bounds b = new Bounds(t.TransformPoint(center - e), Vector3.zero);
            for (int i = 1; i < 8; i++)
            {
                b.Encapsulate(t.TransformPoint(center + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z)));
            }
            return b;
        }

        /// <summary>Distance along the ray to the shape grown by radius; false when missed.</summary>
        internal virtual bool Cast(Ray ray, float radius, out float distance)
        {
            Bounds b = WorldBounds();
            b.Expand(radius * 2f);
            return b.IntersectRay(ray, out distance);
        }

        internal bool IsLive
        {
            get { return m_Enabled && !m_Destroyed && !m_GameObject.m_IsAsset && m_GameObject.activeInHierarchy; }
        }
    }
}
