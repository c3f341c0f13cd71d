// Stand-in for UnityEngine.WaitForSecondsRealtime (Unity engine): waits real (unscaled) seconds.
namespace UnityEngine
{
    /// <summary>
    /// Timing starts at construction, unlike Unity, which starts it when first checked.
    /// </summary>
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        private readonly float m_WaitUntil;

        public WaitForSecondsRealtime(float time)
        {
            m_WaitUntil = Time.realtimeSinceStartup + time;
        }

        public override bool keepWaiting
        {
            get { return Time.realtimeSinceStartup < m_WaitUntil; }
        }
    }
}
