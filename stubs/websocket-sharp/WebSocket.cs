// Stand-in for websocket-sharp's WebSocket client. The NuGet build (WebSocketSharp-netstandard 1.0.1)
// throws PlatformNotSupportedException from ConnectAsync, SendAsync and CloseAsync on .NET 10, so the
// members the game calls are written here on System.Net.WebSockets.ClientWebSocket.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

namespace WebSocketSharp
{
    public class WebSocket
    {
        private readonly Uri _url;
        private readonly ClientWebSocket _socket = new ClientWebSocket();
        private readonly object _sendLock = new object();
        private Task _sends = Task.CompletedTask;

        public event EventHandler OnOpen;
        public event EventHandler<MessageEventArgs> OnMessage;
        public event EventHandler<ErrorEventArgs> OnError;
        public event EventHandler<CloseEventArgs> OnClose;

        public WebSocket(string url)
        {
            _url = new Uri(url);
        }

        /// <summary>
        /// Opens the connection on a worker thread, then reads messages until the connection ends;
        /// the events are raised on that thread, as the library does.
        /// </summary>
        public void ConnectAsync()
        {
            Task.Run(Receive);
        }

        private async Task Receive()
        {
            try
            {
                await _socket.ConnectAsync(_url, CancellationToken.None);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new ErrorEventArgs(e.Message));
                OnClose?.Invoke(this, new CloseEventArgs());
                return;
            }
            OnOpen?.Invoke(this, EventArgs.Empty);

            var buffer = new byte[8192];
            var message = new MemoryStream();
            try
            {
                while (true)
                {
                    WebSocketReceiveResult result = await _socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        break;
                    }
                    message.Write(buffer, 0, result.Count);
                    if (result.EndOfMessage)
                    {
                        byte[] data = message.ToArray();
                        message.SetLength(0);
                        OnMessage?.Invoke(this, new MessageEventArgs(data));
                    }
                }
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new ErrorEventArgs(e.Message));
            }
            OnClose?.Invoke(this, new CloseEventArgs());
        }

        /// <summary>
        /// Sends one binary message; messages go out in the order they were given.
        /// </summary>
        public void SendAsync(byte[] data, Action<bool> completed)
        {
            lock (_sendLock)
            {
                _sends = _sends.ContinueWith(async _ =>
                {
                    bool sent = false;
                    try
                    {
                        await _socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Binary, true, CancellationToken.None);
                        sent = true;
                    }
                    catch (Exception e)
                    {
                        OnError?.Invoke(this, new ErrorEventArgs(e.Message));
                    }
                    completed?.Invoke(sent);
                }).Unwrap();
            }
        }

        public void CloseAsync()
        {
            Task.Run(async () =>
            {
                try
                {
                    await _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
                }
                catch (Exception)
                {
                    // Closing a socket that never opened or is already gone ends nothing more.
                }
            });
        }
    }
}
