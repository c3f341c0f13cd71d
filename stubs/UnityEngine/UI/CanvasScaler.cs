// Stand-in for UnityEngine.UI.CanvasScaler (Unity UI): scales a canvas to the screen; nothing is drawn here, so it holds nothing.
namespace UnityEngine.UI
{
    /// <summary>Scales a canvas to the screen size (a plain marker component here).</summary>
    public class CanvasScaler : MonoBehaviour
    {
    }
}
