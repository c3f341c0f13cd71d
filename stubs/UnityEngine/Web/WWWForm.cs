// Stand-in for UnityEngine.WWWForm (Unity engine): form fields posted with WWW, URL-encoded.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    /// <summary>Form fields for a POST, sent as application/x-www-form-urlencoded.</summary>
    public class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
        }

        /// <summary>The headers the form needs (its content type).</summary>
        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
        }

        /// <summary>The encoded body: name=value pairs joined by '&amp;', spaces as '+'.</summary>
        public byte[] data
        {
            get
            {
                var body = new StringBuilder();
                foreach (var pair in m_Fields)
                {
                    if (body.Length > 0)
                    {
                        body.Append('&');
                    }
                    body.Append(Encode(pair.Key)).Append('=').Append(Encode(pair.Value));
                }
                return Encoding.UTF8.GetBytes(body.ToString());
            }
        }

        private static string Encode(string text)
        {
            return Uri.EscapeDataString(text).Replace("%20", "+");
        }
    }
}
