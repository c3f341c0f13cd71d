// Stand-in for UnityEngine.Physics (Unity engine): raycasts against the live colliders' shapes, and the
// trigger messages (OnTriggerEnter/OnTriggerExit to both objects when a trigger starts or stops overlapping
// another collider's bounds; checked every fixed step).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        private static Dictionary<long, KeyValuePair<Collider, Collider>> s_Touching = new Dictionary<long, KeyValuePair<Collider, Collider>>();

        private static List<Collider> LiveColliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (GameObject go in Engine.LiveObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.m_Components)
                {
                    if (c is Collider col && col.IsLive)
                    {
                        list.Add(col);
                    }
                }
            }
            return list;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (RaycastHit hit in Cast(ray, 0f, maxDistance, layerMask))
            {
                if (!found || hit.distance < hitInfo.distance)
                {
                    hitInfo = hit;
                    found = true;
                }
            }
            return found;
        }

        public static RaycastHit[] SphereCastAll(Ray ray, float radius)
        {
            return SphereCastAll(ray, radius, Mathf.Infinity, DefaultRaycastLayers);
        }

        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance, int layerMask)
        {
            return Cast(ray, radius, maxDistance, layerMask).ToArray();
        }

        private static List<RaycastHit> Cast(Ray ray, float radius, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in LiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0)
                {
                    continue;
                }
                // Only SphereCollider tests its exact shape; every other collider is tested as its
                // world axis-aligned bounds grown by the radius, so a rotated box or a capsule can
                // be hit where Unity's exact shape would miss.
                if (c.Cast(ray, radius, out float distance) && distance <= maxDistance)
                {
                    Vector3 point = ray.GetPoint(distance);
                    hits.Add(new RaycastHit { collider = c, point = point, distance = distance });
                }
            }
            return hits;
        }

        internal static void Reset()
        {
            s_Touching = new Dictionary<long, KeyValuePair<Collider, Collider>>();
        }

        /// <summary>One fixed step of trigger detection.</summary>
        internal static void StepTriggers()
        {
            List<Collider> all = LiveColliders();
            Dictionary<long, KeyValuePair<Collider, Collider>> now = new Dictionary<long, KeyValuePair<Collider, Collider>>();
            Bounds[] bounds = new Bounds[all.Count];
            for (int i = 0; i < all.Count; i++)
            {
                bounds[i] = all[i].bounds;
            }
            for (int i = 0; i < all.Count; i++)
            {
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    // A pair counts once one side is a trigger and the bounds boxes overlap, with
                    // no Rigidbody needed, unlike Unity, which sends trigger messages only when a
                    // Rigidbody is involved; there is also no OnTriggerStay here.
                    if ((!a.isTrigger && !b.isTrigger) || ReferenceEquals(a.m_GameObject, b.m_GameObject) || !bounds[i].Intersects(bounds[j]))
                    {
                        continue;
                    }
                    int ia = a.GetInstanceID(), ib = b.GetInstanceID();
                    long key = ia < ib ? ((long)ia << 32) | (uint)ib : ((long)ib << 32) | (uint)ia;
                    now[key] = new KeyValuePair<Collider, Collider>(a, b);
                }
            }
            Dictionary<long, KeyValuePair<Collider, Collider>> before = s_Touching;
            s_Touching = now;
            foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> pair in now)
            {
                if (!before.ContainsKey(pair.Key))
                {
                    Send(pair.Value.Key, pair.Value.Value, "OnTriggerEnter");
                }
            }
            foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> pair in before)
            {
                if (!now.ContainsKey(pair.Key) && pair.Value.Key.IsLive && pair.Value.Value.IsLive)
                {
                    Send(pair.Value.Key, pair.Value.Value, "OnTriggerExit");
                }
            }
        }

        private static void Send(Collider a, Collider b, string message)
        {
            if (a.IsLive && b.IsLive)
            {
                Engine.SendMessageTo(a.m_GameObject, message, b);
            }
            if (a.IsLive && b.IsLive)
            {
                Engine.SendMessageTo(b.m_GameObject, message, a);
            }
        }
    }
}
