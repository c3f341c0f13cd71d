// Stand-in for UnityEngine.Light (Unity engine): a light; its cookie texture is kept, nothing is lit.
namespace UnityEngine
{
    /// <summary>A light whose cookie (projected texture) the game swaps for the water effect.</summary>
    public sealed class Light : Behaviour
    {
        [SerializeField] private Texture m_Cookie;

        public Texture cookie
        {
            get { return m_Cookie; }
            set { m_Cookie = value; }
        }
    }
}
