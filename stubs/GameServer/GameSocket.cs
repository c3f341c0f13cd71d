// Stand-in for the game's WebSocket server: one connection of a logged-in client. Frames are
// 32 ASCII bytes of lowercase hex md5(secret bytes + body) followed by the protobuf body (CMD in,
// EVT out); a frame with a bad header is dropped (WebSocketService.cs).
using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using PBMessage;

namespace GameServer
{
    public class GameSocket
    {
        readonly Server server;
        readonly WebSocket ws;
        readonly Channel<byte[]> outbox = Channel.CreateUnbounded<byte[]>();
        Account acc;

        GameSocket(Server server, WebSocket ws)
        {
            this.server = server;
            this.ws = ws;
        }

        /// <summary>
        /// Serves one upgrade request: checks token and sign = md5(secret + timestamp + token +
        /// devNo), pushes 20100, then reads frames until the client goes or the server stops.
        /// A bad login gets 20102 stats 1 (token error, the client logs in again) and is closed; a
        /// second connection of one account sends the first 20102 stats 2.
        /// </summary>
        public static async Task Run(Server server, HttpContext ctx, CancellationToken stopping)
        {
            string token = ctx.Request.Query["token"];
            string timestamp = ctx.Request.Query["timestamp"];
            string devNo = ctx.Request.Query["devNo"];
            string sign = ctx.Request.Query["sign"];
            var socket = new GameSocket(server, await ctx.WebSockets.AcceptWebSocketAsync());
            Task writer = socket.WriteLoop();
            lock (server.Gate)
            {
                Account acc = server.Accounts.ByToken(token);
                long ts;
                bool fresh = long.TryParse(timestamp, out ts) && Math.Abs(Accounts.NowMs() - ts) <= Accounts.TimestampWindowMs;
                if (acc == null || !fresh || sign != Accounts.Md5(acc.Secret + timestamp + token + devNo))
                {
                    server.Log("ws refused (" + (acc == null ? "unknown token" : fresh ? "bad sign" : "stale timestamp") + ") -> 20102 stats 1");
                    var evt = Rooms.Evt(20102);
                    evt.param_20102 = new EVT.evt_20102 { stats = 1 };
                    socket.PushFramed(evt, new byte[0]);
                    socket.Close();
                }
                else
                {
                    if (acc.Socket != null)
                    {
                        // The account is now played from another place: the old connection hears
                        // so (20102 stats 2) before it is closed.
                        var elsewhere = Rooms.Evt(20102);
                        elsewhere.param_20102 = new EVT.evt_20102 { stats = 2 };
                        acc.Socket.Push(elsewhere);
                        acc.Socket.Close();
                        server.Log("u" + acc.Userid + " logged in elsewhere -> 20102 stats 2 to the old connection");
                    }
                    socket.acc = acc;
                    acc.Socket = socket;
                    server.Log("u" + acc.Userid + " ws connected -> 20100");
                    socket.Push(Rooms.Evt(20100));
                    server.Rooms.OnConnected(acc);
                }
            }
            try
            {
                if (socket.acc != null)
                {
                    await socket.ReadLoop(stopping);
                }
            }
            catch (Exception e) when (e is WebSocketException || e is OperationCanceledException)
            {
            }
            finally
            {
                lock (server.Gate)
                {
                    if (socket.acc != null && socket.acc.Socket == socket)
                    {
                        socket.acc.Socket = null;
                        server.Log("u" + socket.acc.Userid + " ws closed");
                        server.Rooms.OnDisconnected(socket.acc);
                    }
                }
                socket.Close();
            }
            await writer;
        }

        /// <summary>Queues an EVT framed with this user's secret.</summary>
        public void Push(EVT evt)
        {
            PushFramed(evt, acc.SecretBytes);
        }

        /// <summary>Ends the connection once the queued frames are sent.</summary>
        public void Close()
        {
            outbox.Writer.TryComplete();
        }

        void PushFramed(EVT evt, byte[] secret)
        {
            byte[] body;
            using (var ms = new MemoryStream())
            {
                new PBMessageSerializer().Serialize(ms, evt);
                body = ms.ToArray();
            }
            byte[] head = Encoding.ASCII.GetBytes(Accounts.Md5(Join(secret, body)));
            outbox.Writer.TryWrite(Join(head, body));
        }

        async Task WriteLoop()
        {
            try
            {
                await foreach (byte[] frame in outbox.Reader.ReadAllAsync())
                {
                    await ws.SendAsync(frame, WebSocketMessageType.Binary, true, CancellationToken.None);
                }
                if (ws.State == WebSocketState.Open || ws.State == WebSocketState.CloseReceived)
                {
                    await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
            }
            catch (Exception)
            {
                // The connection is gone (client left or the server stops): nothing more to send.
            }
        }

        async Task ReadLoop(CancellationToken stopping)
        {
            var buffer = new byte[8192];
            while (true)
            {
                using (var message = new MemoryStream())
                {
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await ws.ReceiveAsync(buffer, stopping);
                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            return;
                        }
                        message.Write(buffer, 0, result.Count);
                    }
                    while (!result.EndOfMessage);
                    OnFrame(message.ToArray());
                }
            }
        }

        void OnFrame(byte[] frame)
        {
            lock (server.Gate)
            {
                if (frame.Length < 32)
                {
                    server.Log("u" + acc.Userid + " dropped a frame shorter than its header");
                    return;
                }
                byte[] body = new byte[frame.Length - 32];
                Array.Copy(frame, 32, body, 0, body.Length);
                string head = Encoding.ASCII.GetString(frame, 0, 32);
                if (head != Accounts.Md5(Join(acc.SecretBytes, body)))
                {
                    server.Log("u" + acc.Userid + " dropped a frame with a bad header");
                    return;
                }
                CMD cmd;
                try
                {
                    using (var ms = new MemoryStream(body))
                    {
                        cmd = (CMD)new PBMessageSerializer().Deserialize(ms, null, typeof(CMD));
                    }
                }
                catch (Exception e)
                {
                    server.Log("u" + acc.Userid + " dropped an unreadable CMD: " + e.Message);
                    return;
                }
                try
                {
                    server.Rooms.Handle(acc, cmd);
                }
                catch (Exception e)
                {
                    server.Log("u" + acc.Userid + " " + cmd.cmd + " failed: " + e);
                }
            }
        }

        static byte[] Join(byte[] head, byte[] body)
        {
            byte[] data = new byte[head.Length + body.Length];
            head.CopyTo(data, 0);
            body.CopyTo(data, head.Length);
            return data;
        }
    }
}
