// Stand-in for UnityEngine.Networking.UploadHandler (Unity engine): the body a UnityWebRequest sends.
namespace UnityEngine.Networking
{
    /// <summary>The body sent with a request.</summary>
    public abstract class UploadHandler
    {
        /// <summary>The bytes to send.</summary>
        internal byte[] body { get; set; }
    }
}
