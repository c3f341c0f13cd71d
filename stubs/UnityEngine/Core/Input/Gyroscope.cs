// Stand-in for UnityEngine.Gyroscope (Unity engine): there is no gyroscope device; it reports no rotation.
namespace UnityEngine
{
    public class Gyroscope
    {
        public bool enabled { get; set; }

        public Vector3 rotationRateUnbiased
        {
            get { return Vector3.zero; }
        }
    }
}
