// Stand-in for the game's stats server (Stats.RestClient): gateway, clock and the log post,
// checked with Authorization = md5(appKey + body). The logs it gets are kept in memory and printed.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace GameServer
{
    public class StatsApi
    {
        /// <summary>The path RestClient builds: "/" + Path.Combine(baseUrl, version).</summary>
        public const string Prefix = "/talberex-Stats/1.0.0/";

        readonly int appId;
        readonly string appKey;

        /// <summary>Every log accepted so far: (appId, devNo, type, date, content).</summary>
        public readonly List<(int appId, string devNo, string type, int date, string content)> Logs = new List<(int, string, string, int, string)>();

        public StatsApi(int appId, string appKey)
        {
            this.appId = appId;
            this.appKey = appKey;
        }

        /// <summary>Answers a stats request (route after the prefix); null when the route is unknown.</summary>
        public ApiReply Handle(string route, ApiRequest r)
        {
            switch (route)
            {
                case "general/getIdleServer":
                    return Reply(0, new JsonObject { ["host"] = r.Host }, "host " + r.Host);
                case "general/getTimestamp":
                    string start = r.Json["starttime"]?.ToString();
                    if (start == null)
                    {
                        return Reply(808, new JsonObject(), "no starttime");
                    }
                    string now = Accounts.NowMs().ToString();
                    return Reply(0, new JsonObject { ["timezone"] = "UTC", ["timestamp"] = now, ["starttime"] = start }, "timestamp " + now);
                case "post":
                    return Post(r);
                default:
                    return null;
            }
        }

        ApiReply Post(ApiRequest r)
        {
            int id;
            if (!int.TryParse(r.Json["appId"]?.ToString(), out id) || id != appId)
            {
                return Reply(803, new JsonObject(), "unknown appId");
            }
            if (r.Authorization != Accounts.Md5(appKey + r.Body))
            {
                return Reply(802, new JsonObject(), "bad signature");
            }
            string devNo = r.Json["devNo"]?.ToString() ?? "";
            var types = new List<string>();
            if (r.Json["logs"] is JsonArray logs)
            {
                foreach (JsonNode log in logs)
                {
                    string type = log?["type"]?.ToString() ?? "";
                    int date;
                    int.TryParse(log?["date"]?.ToString(), out date);
                    Logs.Add((id, devNo, type, date, log?["content"]?.ToString() ?? ""));
                    types.Add(type);
                }
            }
            return Reply(0, new JsonObject(), "devNo " + devNo + " logs " + string.Join(",", types));
        }

        /// <summary>OutputVo: code (transport) and status (0 = accepted).</summary>
        static ApiReply Reply(int code, JsonObject json, string note = "")
        {
            json["code"] = code;
            json["status"] = code == 0 ? 0 : 1;
            return new ApiReply { Json = json, Note = code == 0 ? note : "code " + code + " " + note };
        }
    }
}
