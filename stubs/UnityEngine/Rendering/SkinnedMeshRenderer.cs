// Stand-in for UnityEngine.SkinnedMeshRenderer (Unity engine): draws an animated mesh (not here); a Renderer that layouts can name.
namespace UnityEngine
{
    /// <summary>A renderer of a skinned (animated) mesh.</summary>
    public class SkinnedMeshRenderer : Renderer
    {
    }
}
