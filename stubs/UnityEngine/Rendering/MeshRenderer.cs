// Stand-in for UnityEngine.MeshRenderer (Unity engine): draws a mesh (not here); a Renderer that layouts can name.
namespace UnityEngine
{
    /// <summary>A renderer of a mesh.</summary>
    public class MeshRenderer : Renderer
    {
    }
}
