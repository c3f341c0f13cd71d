/*
 * Keeps a signed websocket session alive and reconnects when it drops. Connect starts a coroutine
 * loop that builds a fresh socket, waits for it to open, raises Connected, starts a watchdog,
 * waits for the link to fail, raises Disconnected and retries after 16 seconds. A thread-pool task
 * sends a heartbeat every 2 seconds while connected. Each frame is a 32-byte head (the MD5 hex of
 * the password bytes plus the body) followed by a protobuf body. The watchdog closes the socket
 * when clienttime, which the owner must refresh, lags the clock by more than 21 seconds.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using ProtoBuf;
using UnityEngine;
using System.Net;
using System.Net.Sockets;

namespace Talberex.NetWork
{
    public class WebSocketService {
        #region Global Singal
        public Action Connected;
        public Action Disconnected;
        public Action HeartBeatTimeout;
        #endregion

        #region Variable
        /// <summary>
        /// Event id that OnMsg accepts even when its signature does not match.
        /// </summary>
        protected int errorEvt = 20102;

        /// <summary>
        /// Separate coroutine hosts, so stopping the watchdog's coroutines never stops the
        /// reconnect loop, and the other way round.
        /// </summary>
        MonoTools _connectMono = MonoTools.GetMono(false);
        MonoTools _heartBeatMono = MonoTools.GetMono(false);
        MonoTools _checkHeartBeatMono = MonoTools.GetMono(false);

        protected int heartBeatCMD = 10101;
        /// <summary>
        /// Milliseconds, compared with the millisecond timestamps in CheckHeartBeat.
        /// SendHeartBeatInterval is also in milliseconds, for Thread.Sleep.
        /// </summary>
        protected long HeartBeatTimeoutTime = 21000;
        protected int SendHeartBeatInterval = 2000;
        /// <summary>
        /// One WaitForSeconds object reused for every reconnect delay.
        /// </summary>
        protected WaitForSeconds WaitReConnectTime = new WaitForSeconds(16);
        /// <summary>
        /// Reused for each heartbeat; its cmd and timestamp are overwritten before every send.
        /// </summary>
        PBMessage.CMD heartBeatMsg = new PBMessage.CMD();
        #endregion

        #region Connect
        public void Connect () {
            // StartCoroutine runs Connecting at once up to its first yield, so WS already exists
            // when the heartbeat task below first reads it.
            _connectMono.StartCoroutine(Connecting());

            // The heartbeat chain starts only on the first Connect, because it never ends on its
            // own.
            if (!this.isStartSendHeartbeat)
            {
                this.isStartSendHeartbeat = true;
                this.StartAsyncHeartBeat();
            }
        }

        public void StopConnecting () {
            // Stops the reconnect loop and the watchdog but not the heartbeat task, which keeps
            // running and sends only while connected.
            _connectMono.StopAllCoroutines();
            _checkHeartBeatMono.StopAllCoroutines();
        }

        public void Close(){
            if(this.WS != null && this.WS.IsConnected){
                this.WS.Close ();
            }
        }
        #endregion

        #region Send
        public void Send<T>(T cmd) where T : PBMessage.CMD {
            byte[] body = this.Serialize(cmd);

            // The frame is the 32 hex characters of MD5(password bytes + body), followed by the
            // body itself.
            WS.Send (JointBytes (TalberexTools.instance.GetBytesMD5 (JointBytes (AppBaseData.passwordBytes, body)), body));

        }
        #endregion

        #region WebSocket
        public WebSocket WS;
        protected string sign;
        protected byte[] headCache;
        protected byte[] bodyCache;
        public bool isStartSendHeartbeat;
        public long clienttime;
        protected virtual void CreateWebSocket() {
            // Each attempt closes the previous socket and builds a new one from a freshly signed
            // URI, so IsConnected and MessageError start fresh.
            if(this.WS != null){
                this.WS.Close();
            }
            WS = WebSocket.Create(new Uri(this.GetWSUri()));
            WS.OnReceive += Receive;
        }

        private void Receive(byte[] msg) {
            if (msg != null)
            {
                // Exceptions from parsing or from handlers are logged here rather than escaping
                // into the socket's event callback.
                try {
                    this.OnMsg(msg);
                } catch (Exception e) {
                    Debug.LogError (e.Message + e.StackTrace);
                }
            }
        }

        protected virtual IEnumerator Connecting () {
            while (true) {
                this.CreateWebSocket ();

                WS.Connect ();

                // Waits until the new socket opens or reports an error or a close.
                while (!this.WS.IsConnected && this.WS.MessageError == null)
                {
                    yield return null;
                }

                // On failure, neither Connected nor Disconnected is raised; the loop waits 16
                // seconds and builds a new socket.
                if (this.WS.MessageError != null) {
                    Debug.Log(this.WS.MessageError);
                    yield return this.WaitReConnectTime;
                    continue;
                } else if (this.Connected != null) {
                    this.Connected ();
                }

                // The watchdog restarts after each successful connection.
                this.StartCheckHeartBeat ();

                while (WS.IsConnected) {
                    yield return null;
                }

                if (this.Disconnected != null) {
                    this.Disconnected();
                }

                yield return this.WaitReConnectTime;
            }
        }

        private void StartAsyncHeartBeat()
        {
            // ContinueWith starts the task again when it ends, making an endless chain of
            // send-then-sleep rounds on thread-pool threads.
            System.Threading.Tasks.Task.Run(new Action(this.AsyncHeartBeat)).ContinueWith(this.AsyncHeartBeatCallback);
        }

        private void AsyncHeartBeatCallback(IAsyncResult result)
        {
            this.StartAsyncHeartBeat();
        }

        /// <summary>
        /// Runs off the main thread, so SendHeartBeat and the TalberexTools calls it makes also run
        /// there.
        /// </summary>
        private void AsyncHeartBeat()
        {
            if (this.WS.IsConnected)
            {
                this.SendHeartBeat();
            }

            Thread.Sleep(SendHeartBeatInterval);
        }

        private void SendHeartBeat()
        {
            heartBeatMsg.cmd = heartBeatCMD;
            heartBeatMsg.timestamp = TalberexTools.instance.Get13TimeStamp();

            byte[] body = this.Serialize(heartBeatMsg);

            WS.Send (JointBytes (TalberexTools.instance.GetBytesMD5 (JointBytes (AppBaseData.passwordBytes, body)), body));
        }

        protected virtual void StartCheckHeartBeat () {
            _checkHeartBeatMono.StopAllCoroutines();
            _checkHeartBeatMono.StartCoroutine(CheckHeartBeat());
        }

        protected virtual IEnumerator CheckHeartBeat () {
            while (true) {
                // Times are in milliseconds: with clienttime at 100000, a clock of 121001 is past
                // the 21000 limit and times out. The check runs every 5 seconds.
                if (TalberexTools.instance.timestamp - clienttime > HeartBeatTimeoutTime) {
                    // HeartBeatTimeout fires only if the socket still reports connected. Close
                    // then ends the link, and the Connecting loop sees IsConnected fall and
                    // reconnects.
                    if (this.WS.IsConnected && this.HeartBeatTimeout != null) {
                        this.HeartBeatTimeout ();
                    }
                    this.Close();
                    // This watchdog ends here; Connecting starts a new one after the next
                    // successful connection.
                    yield break;
                }

                yield return new WaitForSeconds(5);
            }
        }

        #endregion

        #region OnMsg
        public Action<int, PBMessage.EVT> DataReceived;
        protected virtual void OnMsg(byte[] msg) {

            // Too short to hold the 32-byte head, so the message is dropped.
            if(msg.Length < 32){
                return;
            }

            this.headCache = this.SplitBytes (msg, 32, out this.bodyCache);
            // The expected head is recomputed from the received body in the same way Send builds
            // it.
            this.sign = TalberexTools.instance.GetStringMD5(JointBytes (AppBaseData.passwordBytes, this.bodyCache));

            PBMessage.EVT evt = this.DeSerialize<PBMessage.EVT> (bodyCache);
            // DeSerialize returns null on any parse failure, so bodies that do not parse are
            // dropped.
            if (evt == null) {
                return;
            }

            // The head text must equal the recomputed hex sign; events whose id is errorEvt are
            // passed on regardless.
            if (Encoding.Default.GetString (this.headCache).Equals (this.sign) || evt.evt==this.errorEvt) {
                
                this.DataReceived (evt.evt, evt);
            }
        }
        #endregion

        #region Protobuf

        protected virtual string GetWSUri() {
            IPAddress[] dns = null;
            // If the lookup fails, dns stays null and ip_port is used unchanged.
            try {
                dns = Dns.GetHostAddresses ("www.baidu.com");
            } catch {
            }

            if (dns != null && dns [0].AddressFamily == AddressFamily.InterNetworkV6 &&!AppBaseData.ip_port.Contains("::")) {
                string[] ipAndPort = AppBaseData.ip_port.Split (':');
                string[] ipv6Parts =dns [0].ToString().Split (new string[]{"::"}, StringSplitOptions.RemoveEmptyEntries );
                AppBaseData.ip_port = string.Format ("[{0}::{1}]:{2}", ipv6Parts[0], ipAndPort [0], ipAndPort [1]);
            }

            string timestamp = TalberexTools.instance.Get13TimeStamp();
            // The sign covers the timestamp, token and device identifier, with the password placed
            // in front by GetMD5.
            string sign = TalberexTools.instance.GetMD5(timestamp + AppBaseData.Token + TalberexTools.Identifier);

            return string.Format("ws://{0}/{1}/{2}/?token={3}&timestamp={4}&devNo={5}&sign={6}",
                AppBaseData.ip_port,  AppBaseData.project, AppBaseData.version, AppBaseData.Token, timestamp, TalberexTools.Identifier,  sign);
        }


        public virtual byte[] Serialize<T1>(T1 proto) {
            byte[] bytes = null;

            using (MemoryStream ms = new MemoryStream()) {
                new PBMessageSerializer().Serialize(ms, proto);

                bytes = ms.ToArray();
            }

            return bytes;
        }

        protected virtual T2 DeSerialize<T2>(byte[] b) where T2 : class, IExtensible {
            T2 tempProtoMsg = null;

            try {
                using (MemoryStream ms = new MemoryStream(b, 0, b.Length)) {
                    // Returns null instead of throwing when the bytes do not parse as T2.
                    tempProtoMsg = new PBMessageSerializer().Deserialize(ms, null, typeof(T2)) as T2;
                }
            } catch (System.Exception e) {
                Debug.Log(e.Message);
            }

            return tempProtoMsg;
        }


        public virtual byte[] JointBytes(byte[] head, byte[] body) {
            byte[] data = new byte[head.Length + body.Length];

            head.CopyTo(data, 0);
            body.CopyTo(data, head.Length);

            return data;
        }

        /// <summary>
        /// Callers pass 32; the head gets the first 32 bytes and the body gets the rest.
        /// </summary>
        protected virtual byte[] SplitBytes(byte[] b, int headLength, out byte[] body) {
            body = new byte[(b.Length - headLength)];

            byte[] head = new byte[headLength];

            Array.Copy(b, 0, head, 0, 32);
            Array.Copy(b, 32, body, 0, (b.Length - headLength));

            return head;
        }
        #endregion
    }
}
