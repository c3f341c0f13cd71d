// Stand-in for UnityEngine.RaycastHit (Unity engine): the collider a ray hit, where and how far.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }
}
