// Stand-in for UnityEngine.CapsuleCollider (Unity engine): a capsule (center, radius, height, direction
// 0=X 1=Y 2=Z) tested by its box.
namespace UnityEngine
{
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;

        internal override Bounds WorldBounds()
        {
            Vector3 size = new Vector3(radius * 2f, radius * 2f, radius * 2f);
            size[Mathf.Clamp(direction, 0, 2)] = Mathf.Max(height, radius * 2f);
            return BoxBounds(center, size);
        }
    }
}
