// Stand-in for UnityEngine.CanvasRenderer (Unity UI): draws a UI Graphic; nothing renders here, so a texture set on it goes nowhere.
namespace UnityEngine
{
    /// <summary>The renderer beside every UI Graphic.</summary>
    public sealed class CanvasRenderer : Component
    {
        /// <summary>The texture to draw with (nothing is drawn).</summary>
        public void SetTexture(Texture texture)
        {
        }
    }
}
