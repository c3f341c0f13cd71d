// Stand-in for UnityEngine.WebCamDevice (Unity engine): a camera of the device (this machine has none).
namespace UnityEngine
{
    /// <summary>A camera of the device.</summary>
    public struct WebCamDevice
    {
        private string m_Name;
        private bool m_IsFrontFacing;

        public string name
        {
            get { return m_Name; }
        }

        public bool isFrontFacing
        {
            get { return m_IsFrontFacing; }
        }
    }
}
