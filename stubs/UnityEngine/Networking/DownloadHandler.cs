// Stand-in for UnityEngine.Networking.DownloadHandler (Unity engine): receives the body of a UnityWebRequest's answer.
using System.Text;

namespace UnityEngine.Networking
{
    /// <summary>Keeps the body of the answer; text is the body read as UTF-8.</summary>
    public abstract class DownloadHandler
    {
        private byte[] m_Data;

        /// <summary>The body as UTF-8 text ("" before the answer came).</summary>
        public string text
        {
            get
            {
                if (m_Data == null)
                {
                    return string.Empty;
                }
                var start = m_Data.Length >= 3 && m_Data[0] == 0xEF && m_Data[1] == 0xBB && m_Data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Data, start, m_Data.Length - start);
            }
        }

        /// <summary>Takes the received body.</summary>
        internal void Receive(byte[] body)
        {
            m_Data = body;
        }
    }
}
