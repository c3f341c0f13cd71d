/*
 * Talks HTTP to a stats gateway and keeps a clock aligned to the server. Init must run first: it
 * asks the gateway for a host and stores it in IdleServer, then asks that host for its time and
 * sets Timestamp from the reply. After that a 200 ms timer adds 200 to Timestamp on each tick, so
 * the value keeps counting between syncs. Post needs both IdleServer and a non-zero Timestamp. It
 * stamps the batch, signs the JSON body and reports the reply or an error code through a callback.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Timers;
using UnityEngine;
using UnityEngine.Networking;
using Timer = System.Timers.Timer;

namespace Stats
{
    internal class RestClient : IDisposable
    {
        /// <summary>
        /// A System.Timers timer raises Elapsed off the main thread, which is why timestamp is only
        /// touched through Interlocked.
        /// </summary>
        private readonly Timer timer;

        internal RestClient(int appId, string appKey, string devNo, string gateway, string baseUrl, string version)
        {
            GatewayServer = "127.0.0.1:6000";
            BaseUrl = "talberex-Stats";
            Version = "1.0.0";

            DevNo = devNo;
            AppId = appId;
            AppKey = appKey;
            GatewayServer = gateway;
            BaseUrl = baseUrl;
            Version = version;

            // WS连接时间稍微滞后于http，这里Timestamp先设置小1分钟
            Timestamp = (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000 - 60000;
            // The 200 ms interval with AutoReset matches the 200 added per tick. The timer is only
            // started near the end of Init, so until then Timestamp stays at the constructor's
            // starting value.
            timer = new Timer(200); // set up the timer 
            timer.AutoReset = true;
            timer.Elapsed += (sender, e) => { Interlocked.Add(ref timestamp, 200); };
        }

        private int AppId { get; }
        private string AppKey { get; }
        private string DevNo { get; }
        /// <summary>
        /// Server-aligned time in milliseconds, shared between the timer thread and the coroutine
        /// code.
        /// </summary>
        private long timestamp;
        internal long Timestamp { get { return Interlocked.Read(ref timestamp); } set { Interlocked.Exchange(ref timestamp, value); } }
        private string IdleServer { get; set; }
        private string GatewayServer { get; }
        private string BaseUrl { get; }
        public UnityWebRequest Request { get; private set; }
        private string Version { get; set; }

        public IEnumerator Init(Action<bool> action)
        {
            // BaseUrl and Version are joined with Path.Combine, so the separator between them is
            // the platform's path separator.
            var url = "http://" + GatewayServer + "/" + Path.Combine(BaseUrl, Version) + "/general/getIdleServer";
            using (var request = new UnityWebRequest(url, "POST"))
            {
                request.downloadHandler = new DownloadHandlerBuffer();
                request.SetRequestHeader("Content-Type", "application/json");
                request.SetRequestHeader("Accept", "application/json");
                request.chunkedTransfer = false;
                request.timeout = 30;
                // The coroutine waits here until the request finishes or the 30 s timeout runs
                // out.
                yield return request.Send();
                if (request.isNetworkError || request.isHttpError)
                {
                    Debug.LogErrorFormat("GetIdleServer is error - {0},{1}", url, request.error);
                    // On gateway failure the callback gets false and the coroutine stops before
                    // the timer is started, so Timestamp stays fixed at its constructor value.
                    action(false);
                    yield break;
                }
                else
                {
                    Debug.LogFormat("GetIdleServer is ok - {0}", request.downloadHandler.text);
                    var outVo = JsonUtility.FromJson<GetIdleServerOutVo>(request.downloadHandler.text);
                    // JsonUtility reads host by field name. If the key is absent, host stays null
                    // and every later Check fails on the empty IdleServer.
                    IdleServer = outVo.host;
                }
            }

            url = "http://" + IdleServer + "/" + Path.Combine(BaseUrl, Version) + "/general/getTimestamp";
            Debug.LogFormat("StatsRestClient 1 - {0}", url);
            using (var request = new UnityWebRequest(url, "POST"))
            {
                // Sends the local send time in milliseconds as a quoted string. The success branch
                // parses the starttime field of the reply.
                string starttime = "{\"starttime\":\"" + (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000 + "\"}";
                request.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(starttime));
                request.SetRequestHeader("Content-Type", "application/json");
                request.downloadHandler = new DownloadHandlerBuffer();
                request.timeout = 30;
                yield return request.Send();

                if (request.isNetworkError || request.isHttpError)
                {
                    Debug.LogErrorFormat("GetIdleServer is error - {0},{1}", url, request.error);
                    // A failed time sync still starts the timer, so Timestamp keeps advancing from
                    // the constructor's starting value.
                    action(false);

                    timer.Start();
                }
                else
                {
                    Debug.LogFormat("GetTimestamp is ok - {0}", request.downloadHandler.text);
                    var outVo = JsonUtility.FromJson<GetTimestampOutVo>(request.downloadHandler.text);
                    var endTime = (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000;
                    // Worked numbers: starttime 1000, server timestamp 5000 and endTime 1400 give
                    // a round trip of 400. Half of that is 200, so current is 4800. long.Parse
                    // throws if either string is null or not numeric.
                    var current = long.Parse(outVo.timestamp) - (endTime - long.Parse(outVo.starttime)) / 2;

                    Timestamp = current;

                    action(true);

                    timer.Start();
                }
            }
        }

        /// <summary>
        /// Stopping the timer first means Timestamp no longer advances after Dispose.
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>
        /// Does the same gateway lookup as the first half of Init, but with no callback and no
        /// timer handling.
        /// </summary>
        private IEnumerator GetIdleServer()
        {
            var url = "http://" + GatewayServer + "/" + Path.Combine(BaseUrl, Version) + "/general/getIdleServer";
            using (var request = new UnityWebRequest(url, "POST"))
            {
                request.downloadHandler = new DownloadHandlerBuffer();

                request.SetRequestHeader("Content-Type", "application/json");
                request.SetRequestHeader("Accept", "application/json");
                request.chunkedTransfer = false;
                request.timeout = 30;
                yield return request.Send();
                if (request.isNetworkError || request.isHttpError)
                {
                    Debug.LogErrorFormat("GetIdleServer is error - {0},{1}", url, request.error);
                }
                else
                {
                    Debug.LogFormat("GetIdleServer is ok - {0}", request.downloadHandler.text);
                    var outVo = JsonUtility.FromJson<GetIdleServerOutVo>(request.downloadHandler.text);
                    IdleServer = outVo.host;
                }
            }
        }

        /// <summary>
        /// Does the same time sync as the second half of Init, without a callback or a timer start,
        /// and logs the computed value.
        /// </summary>
        private IEnumerator GetTimestamp()
        {
            var url = "http://" + IdleServer + "/" + Path.Combine(BaseUrl, Version) + "/general/getTimestamp";
            Debug.LogFormat("StatsRestClient Timestamp - {0}", url);
            using (var request = new UnityWebRequest(url, "POST"))
            {
                string starttime = "{\"starttime\":\"" + (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000 + "\"}";
                request.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(starttime));
                request.SetRequestHeader("Content-Type", "application/json");
                request.downloadHandler = new DownloadHandlerBuffer();
                request.timeout = 30;
                yield return request.Send();

                if (request.isNetworkError || request.isHttpError)
                {
                    Debug.LogErrorFormat("GetIdleServer is error - {0},{1}", url, request.error);
                }
                else
                {
                    Debug.LogFormat("GetTimestamp is ok - {0}", request.downloadHandler.text);
                    var outVo = JsonUtility.FromJson<GetTimestampOutVo>(request.downloadHandler.text);
                    var endTime = (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000;

                    var current = long.Parse(outVo.timestamp) - (endTime - long.Parse(outVo.starttime)) / 2;

                    Debug.LogFormat("GetTimestamp is ok - {0}", current);
                    Timestamp = current;
                }
            }
        }

        /// <summary>
        /// The callback gets code 800 when the network or HTTP call fails and 808 when Check
        /// rejects the input. Otherwise it gets the reply parsed into OutputVo.
        /// </summary>
        public IEnumerator Post(InputVo inputVo, Action<OutputVo> action)
        {
            if (Check(inputVo))
            {
                var url = "http://" + IdleServer + "/" + Path.Combine(BaseUrl, Version) + "/post";
                using (var request = new UnityWebRequest(url, "POST"))
                {
                    // The timestamp is written into the batch before serializing, so the signature
                    // below covers it.
                    inputVo.timestamp = Timestamp.ToString();
                    var body = JsonUtility.ToJson(inputVo);
                    request.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(body));
                    request.downloadHandler = new DownloadHandlerBuffer();
                    request.SetRequestHeader("Content-Type", "application/json");
                    // Authorization carries the lowercase hex MD5 of AppKey followed directly by
                    // the exact body that is uploaded, so the body must not change after this
                    // point.
                    var sign = StatsUtils.Md5(AppKey + body);
                    request.SetRequestHeader("Authorization", sign);
                    request.chunkedTransfer = true;
                    request.timeout = 30;

                    yield return request.Send();
                    if (request.isNetworkError || request.isHttpError)
                    {
                        Debug.Log("RestClient Post is Error. " + request.error);
                        action(new OutputVo(800));
                    }
                    else
                    {
                        Debug.LogFormat("Post - body={0},sign={1},ret={2}", body, sign, request.downloadHandler.text);
                        action(JsonUtility.FromJson<OutputVo>(request.downloadHandler.text));
                    }
                }
            }
            else
            {
                // Yields once before the 808 callback, so this path also completes as a coroutine
                // step.
                yield return 0;
                action(new OutputVo(808));
            }
        }

        /// <summary>
        /// The checks run in order, and the first failure logs and returns false. appId and devNo
        /// are taken from the batch, not from this client's own fields.
        /// </summary>
        private bool Check(InputVo inputVo)
        {
            if (inputVo == null)
            {
                Debug.LogError("StatsRestClient Check Fail - inputVo is null");
                return false;
            }

            // Zero counts as not yet synced.
            if (Timestamp == 0)
            {
                Debug.LogError("StatsRestClient Check Fail - Timestamp=0");
                return false;
            }

            if (string.IsNullOrEmpty(IdleServer))
            {
                Debug.LogError("StatsRestClient Check Fail - IdleServer is empty");
                return false;
            }

            if (inputVo.appId == 0)
            {
                Debug.LogError("StatsRestClient Check Fail - AppId=0");
                return false;
            }

            if (string.IsNullOrEmpty(inputVo.devNo))
            {
                Debug.LogError("StatsRestClient Check Fail - DevNo is empty");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds the same increment as the constructor's Elapsed lambda.
        /// </summary>
        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            Interlocked.Add(ref timestamp, 200);
        }

        /// <summary>
        /// JsonUtility fills only public fields whose names match the reply's keys, together with
        /// the inherited OutputVo fields.
        /// </summary>
        [Serializable]
        private class GetIdleServerOutVo : OutputVo
        {
            public string host;
        }

        [Serializable]
        private class GetTimestampOutVo : OutputVo
        {
            public string timezone;
            public string timestamp;
            public string starttime;
        }
    }
}
