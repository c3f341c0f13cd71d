// Stand-in for UnityEngine.Font (Unity engine): a font asset for UI texts; blank placeholder named after its path.
namespace UnityEngine
{
    /// <summary>A font (a blank placeholder here).</summary>
    public class Font : Object
    {
    }
}
