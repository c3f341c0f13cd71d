// Stand-in for the game's servers: the HTTP API under /{project}/{version}/ (gateway, general, user
// and buy). Answers are computed from the requests and the in-memory accounts; JSON keys and types
// are those the client reads with LitJson (General.cs, User.cs, Buy.cs, AccountLoginCommand.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace GameServer
{
    /// <summary>An HTTP request as the API handlers see it.</summary>
    public class ApiRequest
    {
        public string Method;
        public string Body;
        public JsonObject Json;
        public string Authorization;
        /// <summary>"127.0.0.1:port" of the game server itself.</summary>
        public string Host;
    }

    /// <summary>An answer; when SignWith is set it carries Authorization = md5(secret + body).</summary>
    public class ApiReply
    {
        public JsonObject Json;
        public Account SignWith;
        public string Note = "";
    }

    public class HttpApi
    {
        readonly Server server;
        readonly Dictionary<string, Func<ApiRequest, ApiReply>> routes;
        readonly string proto;

        /// <summary>The server's own recharge table (rId, name, price, pearls, description, type 2 = first pay).</summary>
        static readonly (int rId, string name, int price, int count, string desc, int type)[] RechargeTable =
        {
            (1, "First recharge pack", 6, 120, "Double pearls on the first recharge", 2),
            (2, "60 pearls", 6, 60, "", 1),
            (3, "300 pearls", 30, 300, "", 1),
            (4, "680 pearls", 68, 680, "", 1),
        };

        public HttpApi(Server server)
        {
            this.server = server;
            proto = ProtoBuf.Serializer.GetProto<PBMessage.CMD>() + "\n" + ProtoBuf.Serializer.GetProto<PBMessage.EVT>();
            routes = new Dictionary<string, Func<ApiRequest, ApiReply>>
            {
                ["general/getIdleServer"] = r => Ok(new JsonObject { ["host"] = r.Host }, "host " + r.Host),
                ["general/getTimestamp"] = GetTimestamp,
                ["general/getRsaPublicKey"] = r => Ok(new JsonObject { ["content"] = Bytes(Encoding.UTF8.GetBytes(server.Accounts.PublicKeyBase64)) }, "RSA public key"),
                ["general/getProto"] = r => Ok(new JsonObject { ["content"] = Bytes(Encoding.UTF8.GetBytes(proto)) }, "proto schema"),
                ["general/getConfig"] = r => Ok(new JsonObject { ["content"] = Bytes(server.Config.Raw) }, server.Config.Raw.Length + " bytes"),
                ["general/getResurl"] = r => Ok(new JsonObject { ["url"] = "http://" + r.Host + "/res/" }, "res url"),
                ["general/getUnity3dRes"] = GetUnity3dRes,
                ["user/guestLogin"] = GuestLogin,
                ["user/userLogin"] = UserLogin,
                ["user/weixinLogin"] = OAuthLogin,
                ["user/fbLogin"] = OAuthLogin,
                ["user/getUserInfo"] = r => Signed(r, GetUserInfo),
                ["user/quitLogin"] = r => Signed(r, QuitLogin),
                ["user/record"] = r => Signed(r, Record),
                ["user/weixinBind"] = r => Signed(r, (req, acc) => Bind(req, acc)),
                ["user/weixinUnbind"] = r => Signed(r, (req, acc) => Ok(new JsonObject { ["status"] = 1 }, "unbind status 1 (not bound)")),
                ["user/fbBind"] = r => Signed(r, (req, acc) => Bind(req, acc)),
                ["buy/getRechargeList"] = GetRechargeList,
                ["buy/googlePayComplete"] = r => Signed(r, PayComplete),
                ["buy/applyPayComplete"] = r => Signed(r, PayComplete),
            };
        }

        /// <summary>Runs the handler of a route (the path after /{project}/{version}/); null when unknown.</summary>
        public ApiReply Handle(string route, ApiRequest request)
        {
            Func<ApiRequest, ApiReply> handler;
            if (!routes.TryGetValue(route, out handler))
            {
                return null;
            }
            if (request.Method != "POST")
            {
                return Code(800, "not a POST");
            }
            return handler(request);
        }

        #region general

        ApiReply GetTimestamp(ApiRequest r)
        {
            string start = Str(r.Json, "starttime");
            if (start == null)
            {
                return Code(808, "no starttime");
            }
            string now = Accounts.NowMs().ToString();
            return Ok(new JsonObject { ["timestamp"] = now, ["starttime"] = start }, "timestamp " + now);
        }

        /// <summary>
        /// Status 1 when version or platform (1 Android, 2 iOS) is missing or wrong, 2 when no
        /// bundle of the config's table covers this client version (gvl..gvu), else 0 with its url.
        /// </summary>
        ApiReply GetUnity3dRes(ApiRequest r)
        {
            int version;
            int platform = Int(r.Json, "platform", 0);
            if (!int.TryParse(Str(r.Json, "version"), out version) || (platform != 1 && platform != 2))
            {
                return Ok(new JsonObject { ["status"] = 1 }, "status 1");
            }
            List<ServerConfig.ResCfg> table = platform == 1 ? server.Config.u3dResAndroid : server.Config.u3dResIOS;
            ServerConfig.ResCfg res = table?.FirstOrDefault(t => t.gvl <= version && version <= t.gvu);
            if (res == null)
            {
                return Ok(new JsonObject { ["status"] = 2 }, "status 2 (no bundle for " + version + ")");
            }
            string folder = platform == 1 ? "3dunderwaterfishing" : "3dunderwaterfishing_iOS";
            string url1 = string.Format("http://{0}/res/{1}/{2}", r.Host, folder, res.name);
            return Ok(new JsonObject { ["status"] = 0, ["url1"] = url1, ["version"] = res.version }, "status 0 version " + res.version);
        }

        #endregion

        #region user

        /// <summary>Status 3/4 bad or stale ciphertext, 5 secret not md5, 1 known userid with another secret.</summary>
        ApiReply GuestLogin(ApiRequest r)
        {
            string secret;
            int status = server.Accounts.OpenCiphertext(Str(r.Json, "ciphertext"), out secret);
            if (status == 0 && !Accounts.Md5Hex.IsMatch(secret))
            {
                status = 5;
            }
            Account acc = null;
            if (status == 0 && r.Json.ContainsKey("userid"))
            {
                acc = server.Accounts.ById(Int(r.Json, "userid", 0));
                if (acc != null && (!acc.Guest || acc.Secret != secret))
                {
                    status = 1;
                }
            }
            if (status != 0)
            {
                return Ok(new JsonObject { ["status"] = status }, "status " + status);
            }
            if (acc == null)
            {
                acc = server.Accounts.Create(true, null, secret, server.Config.initGold);
            }
            acc.DevNo = Str(r.Json, "devNo") ?? "";
            string token = server.Accounts.NewToken(acc);
            return Ok(new JsonObject { ["status"] = 0, ["token"] = token, ["userid"] = acc.Userid }, "status 0 userid " + acc.Userid);
        }

        /// <summary>An account is made on the first login of a name; later its secret must match (else 1).</summary>
        ApiReply UserLogin(ApiRequest r)
        {
            string secret;
            string name = Str(r.Json, "name");
            int status = server.Accounts.OpenCiphertext(Str(r.Json, "ciphertext"), out secret);
            if (status == 0 && !Accounts.Md5Hex.IsMatch(secret))
            {
                status = 5;
            }
            Account acc = null;
            if (status == 0)
            {
                acc = string.IsNullOrEmpty(name) ? null : server.Accounts.ByName(name);
                if (string.IsNullOrEmpty(name) || (acc != null && acc.Secret != secret))
                {
                    status = 1;
                }
            }
            if (status != 0)
            {
                return Ok(new JsonObject { ["status"] = status }, "status " + status);
            }
            if (acc == null)
            {
                acc = server.Accounts.Create(false, name, secret, server.Config.initGold);
            }
            string token = server.Accounts.NewToken(acc);
            return Ok(new JsonObject { ["status"] = 0, ["token"] = token }, "status 0 userid " + acc.Userid);
        }

        /// <summary>No WeChat or Facebook service can confirm the code here: a readable ciphertext gets 5 (authorization failed).</summary>
        ApiReply OAuthLogin(ApiRequest r)
        {
            string code;
            int status = server.Accounts.OpenCiphertext(Str(r.Json, "ciphertext"), out code);
            if (status == 0)
            {
                status = 5;
            }
            return Ok(new JsonObject { ["status"] = status }, "status " + status);
        }

        ApiReply GetUserInfo(ApiRequest r, Account acc)
        {
            var json = new JsonObject
            {
                ["userid"] = acc.Userid,
                ["nickname"] = acc.Nickname,
                ["gold"] = acc.Gold,
                // 1 once a first recharge was made; no purchase can be verified here.
                ["firstRecharge"] = 0,
                ["autoShoot"] = acc.AutoShoot,
                ["lockFish"] = acc.LockFish,
                ["headimg"] = "",
            };
            return Ok(json, "userid " + acc.Userid + " gold " + acc.Gold);
        }

        ApiReply QuitLogin(ApiRequest r, Account acc)
        {
            server.Accounts.DropToken(acc);
            return Ok(new JsonObject(), "userid " + acc.Userid);
        }

        /// <summary>Games of this user, newest first, page (from 0) of count games; each game lists its rounds, newest first.</summary>
        ApiReply Record(ApiRequest r, Account acc)
        {
            int page = Math.Max(0, Int(r.Json, "page", 0));
            int count = Math.Max(1, Int(r.Json, "count", 10));
            var list = new JsonArray();
            foreach (GameRecord game in Enumerable.Reverse(acc.Games).Skip(page * count).Take(count))
            {
                var rounds = new JsonArray();
                foreach (RoundRecord round in Enumerable.Reverse(game.Rounds))
                {
                    var user = new JsonObject();
                    foreach (SeatResult s in round.Seats)
                    {
                        user["u" + s.Place] = new JsonObject
                        {
                            ["userid"] = s.Userid,
                            ["wealth"] = s.Wealth,
                            ["bullet"] = s.Bullet,
                            ["state"] = s.State,
                            ["master"] = s.Master,
                            ["nickname"] = s.Nickname,
                            ["headimg"] = "",
                            ["ready"] = 0,
                            ["score"] = s.Score,
                            ["scoreTotal"] = s.ScoreTotal,
                            ["result"] = new JsonObject { ["wealth"] = s.Wealth, ["bullet"] = s.Bullet, ["score"] = s.Score, ["scoreTotal"] = s.ScoreTotal },
                        };
                    }
                    rounds.Add(new JsonObject { ["user"] = user, ["date"] = round.Date, ["consuming"] = round.Consuming });
                }
                list.Add(rounds);
            }
            var json = new JsonObject { ["page"] = page, ["totalCount"] = acc.Games.Count, ["list"] = list };
            return Ok(json, "page " + page + " of " + acc.Games.Count + " games");
        }

        /// <summary>
        /// Bind statuses of User.cs: 6 not a guest account, 3/4 bad or stale ciphertext, 5 the
        /// code cannot be confirmed (no WeChat/Facebook service here), so no account is ever
        /// bound and weixinUnbind answers 1.
        /// </summary>
        ApiReply Bind(ApiRequest r, Account acc)
        {
            int status = 6;
            if (acc.Guest)
            {
                string code;
                status = server.Accounts.OpenCiphertext(Str(r.Json, "ciphertext"), out code);
                if (status == 0)
                {
                    status = 5;
                }
            }
            return Ok(new JsonObject { ["status"] = status }, "status " + status);
        }

        #endregion

        #region buy

        ApiReply GetRechargeList(ApiRequest r)
        {
            var list = new JsonArray();
            foreach (var item in RechargeTable)
            {
                list.Add(new JsonObject
                {
                    ["rId"] = item.rId,
                    ["name"] = item.name,
                    ["price"] = item.price,
                    ["count"] = item.count,
                    ["desc"] = item.desc,
                    ["type"] = item.type,
                });
            }
            return Ok(new JsonObject { ["list"] = list }, list.Count + " items");
        }

        /// <summary>No store can confirm a receipt here, so every purchase is refused (status 1, bad order).</summary>
        ApiReply PayComplete(ApiRequest r, Account acc)
        {
            return Ok(new JsonObject { ["status"] = 1 }, "status 1 (purchase not verified)");
        }

        #endregion

        #region helpers

        /// <summary>
        /// Checks a signed request: its token (1000 when unknown), then Authorization =
        /// md5(secret + body) and a fresh timestamp (802 otherwise); the answer is signed.
        /// </summary>
        ApiReply Signed(ApiRequest r, Func<ApiRequest, Account, ApiReply> handler)
        {
            Account acc = server.Accounts.ByToken(Str(r.Json, "token"));
            if (acc == null)
            {
                return Code(1000, "unknown token");
            }
            long ts;
            bool fresh = long.TryParse(Str(r.Json, "timestamp"), out ts) && Math.Abs(Accounts.NowMs() - ts) <= Accounts.TimestampWindowMs;
            if (!fresh || r.Authorization != Accounts.Md5(acc.Secret + r.Body))
            {
                ApiReply bad = Code(802, fresh ? "bad signature" : "stale timestamp");
                bad.SignWith = acc;
                return bad;
            }
            ApiReply reply = handler(r, acc);
            reply.SignWith = acc;
            return reply;
        }

        static ApiReply Ok(JsonObject json, string note = "")
        {
            var body = new JsonObject { ["code"] = 0 };
            foreach (var pair in json.ToList())
            {
                json.Remove(pair.Key);
                body[pair.Key] = pair.Value;
            }
            return new ApiReply { Json = body, Note = note };
        }

        static ApiReply Code(int code, string note)
        {
            return new ApiReply { Json = new JsonObject { ["code"] = code }, Note = "code " + code + " " + note };
        }

        static JsonArray Bytes(byte[] bytes)
        {
            var array = new JsonArray();
            foreach (byte b in bytes)
            {
                array.Add((int)b);
            }
            return array;
        }

        /// <summary>A value of the body as text (LitJson writes ints and strings as they came).</summary>
        static string Str(JsonObject json, string key)
        {
            JsonNode node;
            if (json == null || !json.TryGetPropertyValue(key, out node) || node == null)
            {
                return null;
            }
            return node is JsonValue value && value.TryGetValue(out string s) ? s : node.ToJsonString();
        }

        static int Int(JsonObject json, string key, int fallback)
        {
            int value;
            return int.TryParse(Str(json, key), out value) ? value : fallback;
        }

        #endregion
    }
}
