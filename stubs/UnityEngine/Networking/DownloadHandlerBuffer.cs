// Stand-in for UnityEngine.Networking.DownloadHandlerBuffer (Unity engine): keeps the whole answer in memory.
namespace UnityEngine.Networking
{
    /// <summary>Keeps the whole body of the answer in memory.</summary>
    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        public DownloadHandlerBuffer()
        {
        }
    }
}
