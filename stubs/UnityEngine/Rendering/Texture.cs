// Stand-in for UnityEngine.Texture (Unity engine): the base of image assets; no pixels are kept (missing art is a blank placeholder).
namespace UnityEngine
{
    /// <summary>An image asset (a blank placeholder here).</summary>
    public class Texture : Object
    {
    }
}
