// Stand-in for UnityEngine.Camera (Unity engine): a perspective camera; the projections are computed from its
// transform, field of view and the 1280 x 720 screen. Camera.main is the first enabled camera tagged MainCamera.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private float m_Aspect = -1f;

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        /// <summary>
        /// Only stored. The projections below always measure screen points against Screen.width and
        /// Screen.height, whereas Unity uses the size of the target texture when one is set.
        /// </summary>
        public RenderTexture targetTexture { get; set; }

        public float aspect
        {
            get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; }
            set { m_Aspect = value; }
        }

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.LiveObjects())
                {
                    if (go.m_Tag != "MainCamera" || !go.activeInHierarchy)
                    {
                        continue;
                    }
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled)
                    {
                        return cam;
                    }
                }
                return null;
            }
        }

        private float TanHalf
        {
            get { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }
        }

        /// <summary>Camera-space point (x right, y up, z forward) of a world point; the camera's scale is ignored.</summary>
        private Vector3 ToCamera(Vector3 world)
        {
            return Quaternion.Inverse(transform.rotation) * (world - transform.position);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 c = ToCamera(position);
            float z = Mathf.Abs(c.z) < 1e-6f ? 1e-6f : c.z;
            float x = c.x / (z * TanHalf * aspect);
            float y = c.y / (z * TanHalf);
            return new Vector3((x + 1f) * 0.5f, (y + 1f) * 0.5f, c.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float x = (position.x / Screen.width * 2f - 1f) * TanHalf * aspect * position.z;
            float y = (position.y / Screen.height * 2f - 1f) * TanHalf * position.z;
            return transform.position + transform.rotation * new Vector3(x, y, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 dir = new Vector3((position.x / Screen.width * 2f - 1f) * TanHalf * aspect, (position.y / Screen.height * 2f - 1f) * TanHalf, 1f);
            Vector3 world = transform.rotation * dir;
            return new Ray(transform.position + world * nearClipPlane, world);
        }
    }
}
