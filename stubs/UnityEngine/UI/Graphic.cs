// Stand-in for UnityEngine.UI.Graphic (Unity UI): the base of every drawn UI element; nothing renders, values are kept.
namespace UnityEngine.UI
{
    /// <summary>A UI element with a colour; whether it takes pointer hits is kept as raycastTarget.</summary>
    public abstract class Graphic : MonoBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        /// <summary>The CanvasRenderer of this object; added when missing, as Unity requires one beside a Graphic.</summary>
        public CanvasRenderer canvasRenderer
        {
            get
            {
                var renderer = GetComponent<CanvasRenderer>();
                if (renderer == null)
                {
                    renderer = gameObject.AddComponent<CanvasRenderer>();
                }
                return renderer;
            }
        }
    }
}
