// Stand-in for UnityEngine.Behaviour (Unity engine): a component that can be enabled and disabled;
// enabling a MonoBehaviour on an active object sends OnEnable/OnDisable like Unity.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                if (this is MonoBehaviour mb && !ReferenceEquals(m_GameObject, null) && !m_GameObject.m_IsAsset && m_GameObject.activeInHierarchy)
                {
                    if (value)
                    {
                        Engine.EnableBehaviour(mb);
                    }
                    else
                    {
                        Engine.DisableBehaviour(mb);
                    }
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && !m_Destroyed && m_GameObject.activeInHierarchy; }
        }
    }
}
