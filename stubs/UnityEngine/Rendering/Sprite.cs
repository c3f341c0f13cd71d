// Stand-in for UnityEngine.Sprite (Unity engine): a UI picture asset; blank placeholder named after its path.
namespace UnityEngine
{
    /// <summary>A picture for UI images (a blank placeholder here).</summary>
    public class Sprite : Object
    {
    }
}
