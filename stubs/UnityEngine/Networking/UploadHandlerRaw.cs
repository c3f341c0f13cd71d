// Stand-in for UnityEngine.Networking.UploadHandlerRaw (Unity engine): sends the given bytes as the body.
namespace UnityEngine.Networking
{
    /// <summary>Sends the given bytes as the body.</summary>
    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            body = data;
        }
    }
}
