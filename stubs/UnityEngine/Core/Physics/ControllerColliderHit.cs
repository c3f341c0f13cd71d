// Stand-in for UnityEngine.ControllerColliderHit (Unity engine): what a CharacterController touched.
namespace UnityEngine
{
    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }

        public Transform transform
        {
            get { return collider != null ? collider.transform : null; }
        }
    }
}
