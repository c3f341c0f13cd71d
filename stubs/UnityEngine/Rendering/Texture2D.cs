// Stand-in for UnityEngine.Texture2D (Unity engine): a 2D image asset; blank placeholder (e.g. a downloaded head picture).
namespace UnityEngine
{
    /// <summary>A 2D image (a blank placeholder here).</summary>
    public class Texture2D : Texture
    {
    }
}
