// Stand-in for UnityEngine.WebCamTexture (Unity engine): a camera picture; the device has no camera, so the list of devices is empty.
namespace UnityEngine
{
    /// <summary>The live picture of a device camera; no camera exists here.</summary>
    public sealed class WebCamTexture : Texture
    {
        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
        }

        /// <summary>The cameras of the device: none.</summary>
        public static WebCamDevice[] devices
        {
            get { return new WebCamDevice[0]; }
        }

        /// <summary>Starts the camera (there is none, so nothing starts).</summary>
        public void Play()
        {
        }

        public void Stop()
        {
        }
    }
}
