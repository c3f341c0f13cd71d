// Stand-in for UnityEngine.RenderTexture (Unity engine): a texture a camera renders into; nothing renders here.
namespace UnityEngine
{
    /// <summary>A camera's render target (a blank placeholder here).</summary>
    public class RenderTexture : Texture
    {
    }
}
