// Stand-in for UnityEngine.Networking.UnityWebRequest (Unity engine): real HTTP with the answer coming on a later
// frame; a network error (refused, timeout) gives isNetworkError and Unity's error text, an HTTP error status isHttpError.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    /// <summary>
    /// An HTTP request: set the handlers and headers, then Send/SendWebRequest and yield the operation.
    /// The body comes from the upload handler and goes to the download handler.
    /// </summary>
    public class UnityWebRequest : IDisposable
    {
        private readonly string m_Url;
        private readonly string m_Method;
        private readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private HttpTransfer m_Transfer;

        public UnityWebRequest(string url, string method)
        {
            m_Url = url;
            m_Method = method;
        }

        public UploadHandler uploadHandler { get; set; }

        public DownloadHandler downloadHandler { get; set; }

        /// <summary>Seconds before the request gives up with a timeout error; 0 waits for ever.</summary>
        public int timeout { get; set; }

        public bool chunkedTransfer { get; set; }

        public void SetRequestHeader(string name, string value)
        {
            m_Headers[name] = value;
        }

        /// <summary>Starts the request (the old name of SendWebRequest).</summary>
        public UnityWebRequestAsyncOperation Send()
        {
            return SendWebRequest();
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Transfer != null)
            {
                throw new InvalidOperationException("UnityWebRequest has already been sent; its field cannot be reused.");
            }
            var operation = new UnityWebRequestAsyncOperation();
            var body = uploadHandler != null ? uploadHandler.body : m_Method == "POST" || m_Method == "PUT" ? new byte[0] : null;
            m_Transfer = new HttpTransfer(m_Url, m_Method, body, m_Headers, timeout, chunkedTransfer, () =>
            {
                if (downloadHandler != null)
                {
                    downloadHandler.Receive(m_Transfer.body);
                }
                operation.Finish();
            });
            return operation;
        }

        public bool isDone
        {
            get { return m_Transfer != null && m_Transfer.isDone; }
        }

        /// <summary>True when no answer came (refused, unknown host, timeout, aborted).</summary>
        public bool isNetworkError
        {
            get { return isDone && m_Transfer.error != null; }
        }

        /// <summary>True when the answer has an error status (400 or more).</summary>
        public bool isHttpError
        {
            get { return isDone && m_Transfer.error == null && m_Transfer.responseCode >= 400; }
        }

        /// <summary>The network error text, the status line of an HTTP error, or null.</summary>
        public string error
        {
            get
            {
                if (isNetworkError)
                {
                    return m_Transfer.error;
                }
                return isHttpError ? m_Transfer.statusLine : null;
            }
        }

        /// <summary>Stops the request if it is still running.</summary>
        public void Dispose()
        {
            if (m_Transfer != null)
            {
                m_Transfer.Abort();
            }
        }
    }
}
