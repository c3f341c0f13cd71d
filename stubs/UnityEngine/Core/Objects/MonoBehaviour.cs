// Stand-in for UnityEngine.MonoBehaviour (Unity engine): the base of scripts. Lifecycle messages are sent by
// name by the frame loop (Engine); coroutines and Invoke run on that loop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        /// <summary>OnEnable was sent and OnDisable not yet.</summary>
        internal bool m_Live;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
        internal readonly List<ScheduledInvoke> m_Invokes = new List<ScheduledInvoke>();

        public static void print(object message)
        {
            Debug.Log(message);
        }

        #region Coroutines

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            object result;
            if (!Engine.TryCall(this, methodName, value, out result) || !(result is IEnumerator routine))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Engine.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
            {
                if (c.m_MethodName == methodName)
                {
                    c.Stop();
                }
            }
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.m_Owner == this)
            {
                routine.Stop();
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
            {
                c.Stop();
            }
        }

        #endregion

        #region Invoke

        public void Invoke(string methodName, float time)
        {
            Engine.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            // The repeat rate is passed on unchecked, unlike Unity's InvokeRepeating, which throws
            // a UnityException when the repeat rate is zero or less.
            Engine.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            foreach (ScheduledInvoke i in m_Invokes)
            {
                i.m_Cancelled = true;
            }
            m_Invokes.Clear();
        }

        #endregion
    }
}
