// Stand-in for UnityEngine.UI.ScrollRect (Unity UI): a scroll view; a change of its normalized position invokes onValueChanged.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// A scroll view. The scroll position is kept as normalizedPosition ((0, 1) is the top left);
    /// setting a new one invokes onValueChanged with it, as a drag would.
    /// </summary>
    public class ScrollRect : MonoBehaviour
    {
        /// <summary>The value-changed event of a scroll view, with the normalized position.</summary>
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        [SerializeField] private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        private Vector2 m_NormalizedPosition = new Vector2(0f, 1f);

        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set
            {
                if (m_NormalizedPosition == value)
                {
                    return;
                }
                m_NormalizedPosition = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }
    }
}
