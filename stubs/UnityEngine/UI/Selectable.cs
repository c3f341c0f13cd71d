// Stand-in for UnityEngine.UI.Selectable (Unity UI): the base of the controls the user acts on; keeps interactable.
namespace UnityEngine.UI
{
    /// <summary>
    /// A control that the user can act on while it is interactable and no CanvasGroup above it turns
    /// interaction off.
    /// </summary>
    public class Selectable : MonoBehaviour
    {
        [SerializeField] private bool m_Interactable = true;

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        /// <summary>True when the control and every CanvasGroup on it or above it allow interaction.</summary>
        public virtual bool IsInteractable()
        {
            if (!m_Interactable)
            {
                return false;
            }
            for (var t = transform; t != null; t = t.parent)
            {
                var group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled && !group.interactable)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
