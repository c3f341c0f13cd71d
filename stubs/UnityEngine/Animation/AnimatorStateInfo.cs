// Stand-in for UnityEngine.AnimatorStateInfo (Unity engine): the progress of an Animator's current state.
namespace UnityEngine
{
    /// <summary>The state an Animator is in; normalizedTime counts the plays done (1 = the first play ended).</summary>
    public struct AnimatorStateInfo
    {
        private readonly float m_NormalizedTime;

        internal AnimatorStateInfo(float normalizedTime)
        {
            m_NormalizedTime = normalizedTime;
        }

        public float normalizedTime
        {
            get { return m_NormalizedTime; }
        }
    }
}
