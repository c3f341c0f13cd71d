// Stand-in for UnityEngine.AudioSource (Unity engine): plays a clip (silently); it keeps what would play and for how long.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Plays a clip, silently: after Play, isPlaying stays true for the clip's length (in real time, like
    /// sound), or until Stop when it loops. Disabling the source stops it; with playOnAwake it plays again
    /// once it is seen enabled (the engine sends no enable messages to built-in components, so the source
    /// notices the change when it is next used).
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        [SerializeField] private AudioClip m_Clip;
        [SerializeField] private bool m_PlayOnAwake = true;
        [SerializeField] private bool m_Loop;
        [SerializeField] private float m_Volume = 1f;

        [NonSerialized] private bool m_Playing;
        [NonSerialized] private float m_PlayStart;
        [NonSerialized] private bool m_WasActive;

        public AudioClip clip
        {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        public bool playOnAwake
        {
            get { return m_PlayOnAwake; }
            set { m_PlayOnAwake = value; }
        }

        public bool loop
        {
            get { return m_Loop; }
            set { m_Loop = value; }
        }

        public float volume
        {
            get { return m_Volume; }
            set { m_Volume = Mathf.Clamp(value, 0f, 1f); }
        }

        /// <summary>True from Play until the clip's length has passed (or until Stop for a looping source).</summary>
        public bool isPlaying
        {
            get
            {
                Look();
                if (m_Playing && !m_Loop && (m_Clip == null || Time.realtimeSinceStartup - m_PlayStart >= m_Clip.length))
                {
                    m_Playing = false;
                }
                return m_Playing;
            }
        }

        /// <summary>Plays the clip from its start; without a clip, or while disabled, nothing plays.</summary>
        public void Play()
        {
            Look();
            if (m_Clip == null || !isActiveAndEnabled)
            {
                return;
            }
            m_Playing = true;
            m_PlayStart = Time.realtimeSinceStartup;
        }

        public void Stop()
        {
            Look();
            m_Playing = false;
        }

        /// <summary>Follows enabling and disabling since the last use: off stops, on plays a playOnAwake clip.</summary>
        private void Look()
        {
            var active = isActiveAndEnabled;
            if (!active)
            {
                m_Playing = false;
            }
            else if (!m_WasActive && m_PlayOnAwake && m_Clip != null)
            {
                m_Playing = true;
                m_PlayStart = Time.realtimeSinceStartup;
            }
            m_WasActive = active;
        }
    }
}
