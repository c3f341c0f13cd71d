// Stand-in for UnityEngine.Coroutine (Unity engine): a running coroutine. It steps its IEnumerator (and the
// IEnumerators it yields, nested) on the frame loop and waits on what it yields, like Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        /// <summary>When a waiting coroutine may go on: after Update, at the end of the frame, after FixedUpdate.</summary>
        internal enum Phase
        {
            Update,
            EndOfFrame,
            FixedUpdate
        }

        internal readonly MonoBehaviour m_Owner;
        internal readonly string m_MethodName;
        internal bool m_Done;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private Phase m_Phase;
        private int m_ResumeFrame;
        private float m_ResumeTime;
        private object m_WaitFor;
        private PropertyInfo m_KeepWaiting;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            m_Owner = owner;
            m_MethodName = methodName;
            m_Stack.Push(routine);
        }

        internal void Stop()
        {
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
        }

        internal bool IsReady(Phase phase)
        {
            if (m_Done || m_Phase != phase || Time.s_FrameCount < m_ResumeFrame || Time.s_Time < m_ResumeTime)
            {
                return false;
            }
            if (m_WaitFor is Coroutine c)
            {
                return c.m_Done;
            }
            if (m_WaitFor is AsyncOperation op)
            {
                return op.isDone;
            }
            if (m_KeepWaiting != null)
            {
                return !(bool)m_KeepWaiting.GetValue(m_WaitFor);
            }
            return true;
        }

        /// <summary>Runs the coroutine until its next yield that waits.</summary>
        internal void Step()
        {
            m_WaitFor = null;
            m_KeepWaiting = null;
            m_ResumeTime = 0f;
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (m_Done)
                {
                    return;
                }
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0)
                    {
                        Stop();
                        return;
                    }
                    continue;
                }
                object yielded = top.Current;
                if (yielded is IEnumerator nested && !(top is CustomYieldInstruction))
                {
                    m_Stack.Push(nested);
                    continue;
                }
                Wait(yielded);
                return;
            }
        }

        private void Wait(object yielded)
        {
            m_Phase = Phase.Update;
            m_ResumeFrame = Time.s_FrameCount + 1;
            if (yielded is WaitForSeconds seconds)
            {
                m_ResumeTime = Time.s_Time + seconds.m_Seconds;
            }
            else if (yielded is WaitForEndOfFrame)
            {
                m_Phase = Phase.EndOfFrame;
                m_ResumeFrame = Time.s_FrameCount;
            }
            else if (yielded is WaitForFixedUpdate)
            {
                m_Phase = Phase.FixedUpdate;
                m_ResumeFrame = Time.s_FrameCount;
            }
            else if (yielded is Coroutine || yielded is AsyncOperation)
            {
                m_WaitFor = yielded;
                m_ResumeFrame = Time.s_FrameCount;
            }
            else if (yielded != null)
            {
                // Any other object with a bool keepWaiting property, public or not, holds the
                // coroutine until that property reads false. Unity looks for no such property and
                // resumes after one frame.
                PropertyInfo keepWaiting = yielded.GetType().GetProperty("keepWaiting", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (keepWaiting != null && keepWaiting.PropertyType == typeof(bool))
                {
                    m_WaitFor = yielded;
                    m_KeepWaiting = keepWaiting;
                    m_ResumeFrame = Time.s_FrameCount;
                }
            }
        }
    }
}
