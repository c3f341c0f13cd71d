// Stand-in for UnityEngine.UI.Image (Unity UI): shows a sprite; the sprite is kept.
namespace UnityEngine.UI
{
    /// <summary>An image showing a sprite.</summary>
    public class Image : MaskableGraphic
    {
        [SerializeField] private Sprite m_Sprite;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }
    }
}
