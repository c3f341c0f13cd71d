// Stand-in for UnityEngine.SceneManagement.Scene (Unity engine): a handle to a loaded scene.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        private readonly int m_Handle;

        internal Scene(int handle)
        {
            m_Handle = handle;
        }

        public string name
        {
            get { return Engine.SceneName(m_Handle); }
        }

        /// <summary>
        /// Scenes compare only through Equals; unlike Unity's Scene, no == operator is defined.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is Scene s && s.m_Handle == m_Handle;
        }

        public override int GetHashCode()
        {
            return m_Handle;
        }
    }
}
