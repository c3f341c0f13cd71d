// Stand-in for UnityEngine.EventSystems.EventSystem (Unity UI): the current event system and whether the pointer is over UI.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// The event system of the scene. The last one enabled is current; when the scene has none, one is
    /// made on demand. Whether the pointer is over UI comes from the Host (true after a click command,
    /// false after a touch).
    /// </summary>
    public class EventSystem : MonoBehaviour
    {
        private static EventSystem s_Current;

        public static EventSystem current
        {
            get
            {
                if (s_Current == null)
                {
                    s_Current = new GameObject("EventSystem").AddComponent<EventSystem>();
                }
                return s_Current;
            }
            set
            {
                s_Current = value;
            }
        }

        /// <summary>True when the last pointer action was on a UI object.</summary>
        public bool IsPointerOverGameObject()
        {
            return Host.PointerOverUI;
        }

        private void OnEnable()
        {
            s_Current = this;
        }

        private void OnDisable()
        {
            if (s_Current == this)
            {
                s_Current = null;
            }
        }
    }
}
