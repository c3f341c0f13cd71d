// Stand-in for UnityEngine.UI.Button (Unity UI): a button whose onClick the Host's click command invokes.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>A button; a click invokes onClick when the button is interactable.</summary>
    public class Button : Selectable
    {
        /// <summary>The click event of a button.</summary>
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }
    }
}
