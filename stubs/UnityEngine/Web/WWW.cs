// Stand-in for UnityEngine.WWW (Unity engine): real HTTP with the answer coming on a later frame; GET without a body,
// POST with one. Response header names are upper case, looked up in any case.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    /// <summary>
    /// An HTTP request that runs in the background; yield it (or poll isDone each frame) until it is
    /// done. error is null on success, the network error text, or "404 Not Found" and the like for an
    /// HTTP error status. A downloaded picture becomes a blank Texture2D (no images are decoded here).
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly string m_Url;
        private readonly HttpTransfer m_Transfer;
        private Dictionary<string, string> m_ResponseHeaders;
        private Texture2D m_Texture;
        private AssetBundle m_AssetBundle;

        /// <summary>A GET request.</summary>
        public WWW(string url) : this(url, null, new Dictionary<string, string>())
        {
        }

        /// <summary>A POST of the form's fields.</summary>
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers)
        {
        }

        /// <summary>A POST of the bytes, with no headers of its own.</summary>
        public WWW(string url, byte[] postData) : this(url, postData, new Dictionary<string, string>())
        {
        }

        /// <summary>A POST of the bytes with the headers (a GET when postData is null).</summary>
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            var sent = new Dictionary<string, string>(headers ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
            if (postData != null && !sent.ContainsKey("Content-Type"))
            {
                sent["Content-Type"] = "application/x-www-form-urlencoded";
            }
            m_Transfer = new HttpTransfer(url, postData == null ? "GET" : "POST", postData, sent, 0, false);
        }

        public bool isDone
        {
            get { return m_Transfer.isDone; }
        }

        public override bool keepWaiting
        {
            get { return !isDone; }
        }

        /// <summary>Null while running and on success; otherwise the network error or "code reason".</summary>
        public string error
        {
            get
            {
                if (!isDone)
                {
                    return null;
                }
                if (m_Transfer.error != null)
                {
                    return m_Transfer.error;
                }
                if (m_Transfer.responseCode >= 400)
                {
                    var status = m_Transfer.statusLine;
                    return status.Substring(status.IndexOf(' ') + 1);
                }
                return null;
            }
        }

        /// <summary>The body as UTF-8 text ("" until done).</summary>
        public string text
        {
            get
            {
                if (!isDone)
                {
                    return string.Empty;
                }
                var body = m_Transfer.body;
                var start = body.Length >= 3 && body[0] == 0xEF && body[1] == 0xBB && body[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(body, start, body.Length - start);
            }
        }

        /// <summary>The downloaded picture, as a blank Texture2D named after the URL.</summary>
        public Texture2D texture
        {
            get
            {
                if (m_Texture == null)
                {
                    m_Texture = new Texture2D();
                    m_Texture.name = m_Url;
                }
                return m_Texture;
            }
        }

        /// <summary>The answer's headers: names in upper case (any case finds them) and STATUS, the status line.</summary>
        public Dictionary<string, string> responseHeaders
        {
            get
            {
                if (!isDone)
                {
                    return new Dictionary<string, string>();
                }
                if (m_ResponseHeaders == null)
                {
                    m_ResponseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (var header in m_Transfer.responseHeaders)
                    {
                        m_ResponseHeaders[header.Key.ToUpperInvariant()] = header.Value;
                    }
                    if (m_Transfer.statusLine != null)
                    {
                        m_ResponseHeaders["STATUS"] = m_Transfer.statusLine;
                    }
                }
                return m_ResponseHeaders;
            }
        }

        /// <summary>The downloaded bundle (its assets come from the resources folder), or null on error.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (m_AssetBundle == null && isDone && error == null)
                {
                    m_AssetBundle = new AssetBundle();
                    m_AssetBundle.name = m_Url;
                }
                return m_AssetBundle;
            }
        }

        /// <summary>Downloads a bundle (nothing is cached here, so it is always downloaded).</summary>
        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            return new WWW(url);
        }

        /// <summary>Stops the request if it is still running.</summary>
        public void Dispose()
        {
            m_Transfer.Abort();
        }
    }
}
