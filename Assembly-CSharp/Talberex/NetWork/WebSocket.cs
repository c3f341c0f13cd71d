//===========================================================================
//
// WebSocket -- Using websocket-sharp.dll
//
//===========================================================================

using UnityEngine;
using System;
using WebSocketSharp;
namespace Talberex.NetWork
{
    /// <summary>
    /// Thin wrapper over websocket-sharp that records connection state for callers to poll.
    /// IsConnected becomes true on open and false on error or close, and MessageError stays null
    /// until one of those failures.
    /// </summary>
    public class WebSocket {

        public WebSocketSharp.WebSocket webSocket;
        Uri mUrl;
        string messageError;
        public Action<byte[]> OnReceive;
        public bool IsConnected;

        #region Contructor
        /// <summary>
        /// The constructor is private; instances come from Create. Only ws and wss schemes are
        /// accepted, and any other scheme throws ArgumentException before a socket is made.
        /// </summary>
        WebSocket(Uri url) {
            this.mUrl = url;

            string protocol = mUrl.Scheme;

            if (!protocol.Equals("ws") && !protocol.Equals("wss"))
            {
                throw new ArgumentException("Unsupported protocol: " + protocol);
            }

            webSocket = new WebSocketSharp.WebSocket(mUrl.ToString());

            webSocket.OnMessage += OnMessage;
            webSocket.OnOpen += OnOpen;
            webSocket.OnError += OnError;
            webSocket.OnClose += OnClose;
        }

        public string MessageError {
            get { return messageError; }
        }

        void OnMessage(System.Object o, MessageEventArgs e) {
            if (OnReceive != null) {
                // Forwards the raw payload bytes. If no OnReceive is set, the message is dropped.
                OnReceive(e.RawData);
            }
        }

        void OnOpen (System.Object o, EventArgs e) {
            this.IsConnected = true;
        }

        void OnError (System.Object o, ErrorEventArgs e) {
            messageError = e.Message;
            this.IsConnected = false;
        }

        void OnClose(System.Object o, CloseEventArgs e) {
            // Close also sets an error text, so a close before the socket opens ends
            // WebSocketService's wait the same way an error does.
            messageError = "WS is Close";

            this.IsConnected = false;
        }

        #endregion
        
        #region Function
        static public WebSocket Create(Uri url) {
            return new WebSocket (url);
        }

        /// <summary>
        /// Returns at once; the result shows up later through IsConnected or MessageError.
        /// </summary>
        public void Connect() {
            webSocket.ConnectAsync();
        }

        public void Send(byte[] buffer) {
            webSocket.SendAsync(buffer, null);
        }

        public void Close() {
            webSocket.CloseAsync();
        }
        #endregion
    }
}
