// Stand-in for UnityEngine.MeshCollider (Unity engine): there are no meshes; it is the unit box through the
// transform.
namespace UnityEngine
{
    public class MeshCollider : Collider
    {
        public bool convex { get; set; }
    }
}
