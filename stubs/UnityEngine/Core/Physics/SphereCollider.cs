// Stand-in for UnityEngine.SphereCollider (Unity engine): a sphere (center, radius) scaled by the largest axis.
namespace UnityEngine
{
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        private float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            }
        }

        internal override Bounds WorldBounds()
        {
            float r = WorldRadius;
            return new Bounds(transform.TransformPoint(center), new Vector3(r, r, r) * 2f);
        }

        internal override bool Cast(Ray ray, float extra, out float distance)
        {
            distance = 0f;
            Vector3 c = transform.TransformPoint(center);
            float r = WorldRadius + extra;
            Vector3 oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction);
            float q = oc.sqrMagnitude - r * r;
            // A ray starting inside the sphere counts as a hit at distance 0, whereas Unity's
            // Raycast skips colliders that contain the ray's origin.
            if (q <= 0f)
            {
                return true;
            }
            float disc = b * b - q;
            if (disc < 0f || b > 0f)
            {
                return false;
            }
            distance = -b - Mathf.Sqrt(disc);
            return true;
        }
    }
}
