// Stand-in for UnityEngine.AsyncOperation (Unity engine): an operation that completes across frames
// (scene loads here; request operations derive from it). A coroutine yielding it waits until isDone.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;
        internal bool m_AllowSceneActivation = true;

        public bool isDone
        {
            get { return m_IsDone; }
        }

        public float progress
        {
            get { return m_Progress; }
        }

        public bool allowSceneActivation
        {
            get { return m_AllowSceneActivation; }
            set { m_AllowSceneActivation = value; }
        }

        /// <summary>Marks the operation finished (progress 1).</summary>
        internal void Complete()
        {
            m_Progress = 1f;
            m_IsDone = true;
        }
    }
}
