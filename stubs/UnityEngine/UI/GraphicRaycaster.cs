// Stand-in for UnityEngine.UI.GraphicRaycaster (Unity UI): finds the UI under the pointer; here the Host's click command does that, so it holds nothing.
namespace UnityEngine.UI
{
    /// <summary>Lets a canvas take pointer hits (a plain marker component here).</summary>
    public class GraphicRaycaster : MonoBehaviour
    {
    }
}
