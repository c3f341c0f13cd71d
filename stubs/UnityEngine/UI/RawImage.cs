// Stand-in for UnityEngine.UI.RawImage (Unity UI): shows a texture; the texture is kept.
namespace UnityEngine.UI
{
    /// <summary>An image showing a texture (e.g. a downloaded head picture).</summary>
    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;

        public Texture texture
        {
            get { return m_Texture; }
            set { m_Texture = value; }
        }
    }
}
