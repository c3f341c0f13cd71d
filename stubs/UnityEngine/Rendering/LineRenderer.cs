// Stand-in for UnityEngine.LineRenderer (Unity engine): draws a line (not here); the game only switches it on and off.
namespace UnityEngine
{
    /// <summary>A renderer of a line (the laser beams).</summary>
    public class LineRenderer : Renderer
    {
    }
}
