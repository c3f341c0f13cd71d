// Stand-in for UnityEngine.RenderMode (Unity engine): how a Canvas is drawn.
namespace UnityEngine
{
    /// <summary>How a Canvas is drawn: over the screen, in front of a camera, or in the world.</summary>
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2
    }
}
