// Stand-in for UnityEngine.Animator (Unity engine): keeps its state and parameters without animating; a state's normalizedTime grows with time.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An animator without animation clips. Its current state starts when it is seen enabled (the
    /// default state; the engine sends no enable messages to built-in components, so the animator
    /// notices the change when it is next used) or when a state is played. Every state is one second
    /// long, so normalizedTime grows by one a second and code that waits for the end of a state goes
    /// on. Triggers are kept; with no state machine nothing consumes them.
    /// </summary>
    public class Animator : Behaviour
    {
        private const float StateLength = 1f;

        [NonSerialized] private HashSet<string> m_Triggers = new HashSet<string>();
        [NonSerialized] private float m_StateStart;
        [NonSerialized] private bool m_WasActive;

        /// <summary>Starts the named state from its beginning.</summary>
        public void Play(string stateName)
        {
            Look();
            m_StateStart = Time.time;
        }

        public void SetTrigger(string name)
        {
            m_Triggers.Add(name);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Look();
            return new AnimatorStateInfo((Time.time - m_StateStart) / StateLength);
        }

        /// <summary>Restarts the default state when the animator has been enabled since the last use.</summary>
        private void Look()
        {
            var active = isActiveAndEnabled;
            if (active && !m_WasActive)
            {
                m_StateStart = Time.time;
            }
            m_WasActive = active;
        }
    }
}
