/*
 * Public entry point for recording events. One shared instance wraps a StatsSender and exposes one
 * coroutine per event kind. Each event method formats a small JSON string and hands it, with an
 * event name, to Sender.Send, then returns the coroutine for the caller to run. Init has to run
 * before events can post, since it resolves the server and the time and then resends events saved
 * after earlier network failures.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Stats
{
    // SDK日志模块
    public class StatsLogger : IDisposable
    {
        /// <summary>
        /// The shared instance, created by the first GetIns call.
        /// </summary>
        private static StatsLogger logger;

        private StatsLogger()
        {
        }

        private StatsLogger(int appId, string appKey, string devNo, string gateway, string baseUrl, string version)
        {
            Sender = new StatsSender(appId, appKey, devNo, gateway, baseUrl, version);
        }

        private int AppId { get; }
        private string AppKey { get; }
        private StatsSender Sender { get; set; }

        public bool InitSuccess { get; private set; }

        /// <summary>
        /// Double-checked lock: only the first call's arguments build the instance. Later calls
        /// return that instance and ignore their own arguments.
        /// </summary>
        public static StatsLogger GetIns(int appId, string appKey, string devNo, string gateway, string baseUrl,
            string version)
        {
            if (logger == null)
            {
                lock (obj)
                {
                    if (logger == null)
                    {
                        logger = new StatsLogger(appId, appKey, devNo, gateway, baseUrl, version);
                    }
                }
            }

            return logger;
        }

        public IEnumerator Init()
        {
            // Runs as a nested coroutine. InitSuccess is set from RestClient.Init's callback, and
            // the saved-file resend then runs whether or not init succeeded.
            yield return Sender.Init(init => { InitSuccess = init; });

            yield return Sender.SendFile();
        }

        public long Timestamp()
        {
            return Sender.Timestamp();
        }

        // 打点：用户启动时间
        public IEnumerator AppStart()
        {
            return Sender.Send("AppStart");
        }

        // 打点：用户退出时间
        public IEnumerator AppStop()
        {
            return Sender.Send("AppStop");
        }

        // 打点：用户登录时间
        public IEnumerator Login(string userId, int loginType)
        {
            // Content is built with string.Format. Doubled braces emit literal JSON braces, and
            // the arguments are inserted as given.
            return Sender.Send("Login", string.Format("{{\"uid\":\"{0}\",\"loginType\":{1}}}", userId, loginType));
        }

        // 打点：用户退出时间
        public IEnumerator Logout(string userId)
        {
            return Sender.Send("Logout", string.Format("{{\"uid\":\"{0}\"}}", userId));
        }

        // 打点：每一场开始时间
        public IEnumerator GameStart(string userId, int roundId)
        {
            return Sender.Send("GameStart", string.Format("{{\"uid\":\"{0}\",\"roundId\":{1}}}", userId, roundId));
        }

        // 打点：每一场结束时间
        public IEnumerator GameStop(string userId, int roundId, bool quit, int level, int levelIdx, int remainTime)
        {
            var content = "{{\"uid\":\"{0}\",\"roundId\":{1},\"quit\":{2},\"level\":{3},\"levelIdx\":{4},\"remainTime\":{5}}}";
            // quit is sent as 1 or 0, not as a JSON boolean.
            return Sender.Send("GameStop", string.Format(content, userId, roundId, quit ? 1 : 0, level, levelIdx, remainTime));
        }

        // 打点：每一场复活
        public IEnumerator Relive(string userId, int type)
        {
            var content = "{{\"uid\":\"{0}\"}}";
            var log = "ReliveNo";
            // Type 1 sends ReliveCard, type 2 sends ReliveAd, and any other value sends ReliveNo.
            // The type number itself is not put in the content.
            if (type == 1)
            {
                log = "ReliveCard";
            }
            else if (type == 2)
            {
                log = "ReliveAd";
            }

            return Sender.Send(log, string.Format(content, userId));
        }

        // 打点：有道具发放
        public IEnumerator Give(string userId, string goodsNo, int num)
        {
            var str = "{{\"uid\":\"{0}\",\"goodsNo\":\"{1}\",\"num\":{2}}}";
            return Sender.Send("Give", string.Format(str, userId, goodsNo, num));
        }

        // 打点：有道具使用
        public IEnumerator Use(string userId, string goodsNo, int num)
        {
            var str = "{{\"uid\":\"{0}\",\"goodsNo\":\"{1}\",\"num\":{2}}}";
            return Sender.Send("Use", string.Format(str, userId, goodsNo, num));
        }

        // 打点：有道具开销
        public IEnumerator Buy(string userId, string goodsNo, int num, int amount)
        {
            var str = "{{\"uid\":\"{0}\",\"goodsNo\":\"{1}\",\"num\":{2},\"amount\":{3}}}";
            return Sender.Send("Buy", string.Format(str, userId, goodsNo, num, amount));
        }

        // 打点：发起充值请求
        public IEnumerator RechargeReq(string userId, string orderNo, string itemNo, int amount, int virAmount, int payType)
        {
            var str = "{{\"uid\":\"{0}\",\"orderNo\":\"{1}\",\"itemNo\":\"{2}\",\"amount\":{3},\"virAmount\":{4},\"payType\":{5}}}";
            return Sender.Send("RechargeReq", string.Format(str, userId, orderNo, itemNo, amount, virAmount, payType));
        }

        // 打点：收到充值结果
        public IEnumerator RechargeSuc(string userId, string orderNo)
        {
            var str = "{{\"uid\":\"{0}\",\"orderNo\":\"{1}\"}}";
            return Sender.Send("RechargeSuc", string.Format(str, userId, orderNo));
        }

        /// <summary>
        /// Stops the client's timer through the sender.
        /// </summary>
        public void Dispose()
        {
            Sender.Dispose();
        }

        public IEnumerator Point(string userId, string point)
        {
            var str = "{{\"uid\":\"{0}\",\"point\":\"{1}\"}}";
            return Sender.Send("Point", string.Format(str, userId, point));
        }

        /// <summary>
        /// Lock object for GetIns. Being a static readonly field, it is set before GetIns can read
        /// logger.
        /// </summary>
        private static readonly object obj = new object();
    }
}
