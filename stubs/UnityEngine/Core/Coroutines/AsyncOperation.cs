// Stand-in for UnityEngine.AsyncOperation (Unity engine): an operation that completes across frames
// (scene loads here; request operations derive from it). A coroutine yielding it waits until isDone.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;
        internal float m_Progress;
        internal bool m_AllowSceneActivation = true;
        private Action<AsyncOperation> m_Completed;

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

        public int priority { get; set; }

        /// <summary>Called when the operation finishes (at once if it already has).</summary>
        public event Action<AsyncOperation> completed
        {
            add
            {
                if (m_IsDone)
                {
                    value(this);
                }
                else
                {
                    m_Completed += value;
                }
            }
            remove { m_Completed -= value; }
        }

        /// <summary>Marks the operation finished (progress 1) and calls the completed listeners.</summary>
        internal void Complete()
        {
            m_Progress = 1f;
            m_IsDone = true;
            Action<AsyncOperation> done = m_Completed;
            m_Completed = null;
            done?.Invoke(this);
        }
    }
}
