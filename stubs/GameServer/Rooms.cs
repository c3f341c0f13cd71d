// Stand-in for the game's WebSocket game server: rooms, rounds, fish and hits, worked out from the
// CMDs the client sends and the game's Config.json. Payloads follow EVT.cs and the Do2xxxxHandler
// that reads each one.
using System;
using System.Collections.Generic;
using System.Linq;
using PBMessage;

namespace GameServer
{
    enum RoomState { Waiting, Starting, Playing, Between }

    class Seat
    {
        public int Place;
        public Account Acc;
        public bool Master;
        public int Wealth;
        public int Bullet;
        public int Score;
        public int ScoreTotal;
        public int Ready;

        /// <summary>1 connected, 2 offline (the client masks a state-2 player).</summary>
        public int State
        {
            get { return Acc.Socket != null ? 1 : 2; }
        }
    }

    class Fish
    {
        public int Id;
        public int ConfId;
        public int Route;
        public int RotationY;
        public int Life;
        public int[] Pos;
        public int[] Rot;
        public int[] Scale;
        public DateTime SpawnAt;
    }

    /// <summary>
    /// A room. Each round has its own room id: when a round ends the room takes a new id, which the
    /// settlement (20305 nextRoomid) hands to the clients, and they join it (Do20305Handler).
    /// </summary>
    class Room
    {
        public int Id;
        public int LastRoundId;
        public int Count;
        public int Ar;
        public int Type;
        public int Round = 1;
        public RoomState State;
        public int Cd;
        public int Elapsed;
        public DateTime NextTick;
        public int NextFishId = 1;
        public readonly Seat[] Seats = new Seat[4];
        public List<Fish> Fish = new List<Fish>();
        public readonly HashSet<int> Left = new HashSet<int>();
        public readonly GameRecord Record = new GameRecord();

        public IEnumerable<Seat> Members
        {
            get { return Seats.Where(s => s != null); }
        }

        public Seat SeatOf(Account acc)
        {
            return Members.FirstOrDefault(s => s.Acc == acc);
        }
    }

    public class Rooms
    {
        /// <summary>Seconds of the start countdown (20204 cd 3, 2, 1, 0).</summary>
        const int StartCountdown = 3;
        /// <summary>Seconds between two rounds, cut short once every connected player is ready.</summary>
        const int BetweenRoundsCountdown = 10;
        /// <summary>Seconds a fish swims before it vanishes (the route length is in the scene, not the config).</summary>
        const int FishSwimSeconds = 40;
        /// <summary>Ads a user may be rewarded for in a day (10401).</summary>
        const int AdDailyLimit = 5;
        /// <summary>Shortest time between two room creations of one user (10206 status 3).</summary>
        static readonly TimeSpan CreateInterval = TimeSpan.FromSeconds(1);

        readonly Server server;
        readonly Dictionary<int, Room> live = new Dictionary<int, Room>();
        readonly Dictionary<int, RoundRecord> finished = new Dictionary<int, RoundRecord>();
        readonly Random random = new Random();

        public Rooms(Server server)
        {
            this.server = server;
        }

        ServerConfig Cfg
        {
            get { return server.Config; }
        }

        public static EVT Evt(int id)
        {
            return new EVT { evt = id, code = 0, servicetime = Accounts.NowMs().ToString() };
        }

        #region commands

        /// <summary>Answers one CMD of a user (called under Server.Gate).</summary>
        public void Handle(Account acc, CMD cmd)
        {
            string who = "u" + acc.Userid + " " + cmd.cmd;
            switch (cmd.cmd)
            {
                case 10101:
                    Send(acc, Evt(20101));
                    return;
                case 10207:
                    var check = Evt(20207);
                    check.param_20207 = new EVT.evt_20207 { roomid = acc.RoomId };
                    Send(acc, check);
                    server.Log(who + " -> 20207 roomid " + acc.RoomId);
                    return;
                case 10206:
                    if (cmd.param_10206 == null) break;
                    server.Log(who + " -> " + Create(acc, cmd.param_10206));
                    return;
                case 10208:
                    if (cmd.param_10208 == null) break;
                    server.Log(who + " -> " + Join(acc, cmd.param_10208.roomid));
                    return;
                case 10213:
                    if (cmd.param_10213 == null) break;
                    server.Log(who + " -> " + Settings(acc, cmd.param_10213));
                    return;
                case 10209:
                    server.Log(who + " -> " + Exit(acc));
                    return;
                case 10210:
                    server.Log(who + " -> " + Start(acc));
                    return;
                case 10212:
                    server.Log(who + " -> " + Ready(acc));
                    return;
                case 10211:
                    if (cmd.param_10211 == null) break;
                    server.Log(who + " -> " + Result(acc, cmd.param_10211.roomid));
                    return;
                case 10301:
                    if (cmd.param_10301 == null) break;
                    server.Log(who + " -> " + Hit(acc, cmd.param_10301));
                    return;
                case 10307:
                    if (cmd.param_10307 == null) break;
                    server.Log(who + " -> " + Rotation(acc, cmd.param_10307.rotation));
                    return;
                case 10401:
                    server.Log(who + " -> " + AdWatched(acc));
                    return;
                case 10402:
                    if (cmd.param_10402 == null) break;
                    server.Log(who + " -> " + UseGoods(acc, cmd.param_10402));
                    return;
                default:
                    // An unknown command: code 2 (command error), which the client only logs.
                    var unknown = Evt(cmd.cmd + 10000);
                    unknown.code = 2;
                    Send(acc, unknown);
                    server.Log(who + " unknown -> code 2");
                    return;
            }
            // A known command without its parameters: code 3 (parameter error).
            var bad = Evt(cmd.cmd + 10000);
            bad.code = 3;
            Send(acc, bad);
            server.Log(who + " without parameters -> code 3");
        }

        /// <summary>
        /// 10206 -> 20206. Status 2 already in a room, 3 created too often, 6 round count not in the
        /// config's allowCount (a quick game, type 1, is one round), 1 not enough pearls
        /// (useGold a round), 4 no free room id.
        /// </summary>
        string Create(Account acc, CMD.cmd_10206 p)
        {
            int count = p.type == 1 ? 1 : p.count;
            int status = 0;
            int id = 0;
            if (acc.RoomId != 0) status = 2;
            else if (DateTime.UtcNow - acc.LastCreate < CreateInterval) status = 3;
            else if (p.type != 1 && !Cfg.allowCount.Contains(count)) status = 6;
            else if (acc.Gold < Cfg.useGold * count) status = 1;
            else if ((id = NewRoomId()) == 0) status = 4;
            var evt = Evt(20206);
            evt.param_20206 = new EVT.evt_20206 { status = status };
            if (status == 0)
            {
                var room = new Room { Id = id, Count = count, Ar = p.ar, Type = p.type, State = RoomState.Waiting };
                room.Seats[0] = new Seat { Place = 1, Acc = acc, Master = true };
                FillFish(room, DateTime.UtcNow);
                live[id] = room;
                acc.RoomId = id;
                acc.LastCreate = DateTime.UtcNow;
                var r = evt.param_20206;
                r.roomid = id;
                r.user = new EVT.evt_20206_User { u1 = new EVT.evt_20206_UInfo { userid = acc.Userid, state = 1, master = 1, nickname = acc.Nickname, headimg = "" } };
                r.fish.AddRange(room.Fish.Select(f => ToFish20206(f, DateTime.UtcNow, room)));
                r.initBullet = Cfg.initBullet;
            }
            Send(acc, evt);
            return "20206 status " + status + (status == 0 ? " room " + id + " rounds " + count + (p.type == 1 ? " quick" : "") : "");
        }

        /// <summary>
        /// 10208 -> 20208 (+20201 to the others for a new member). A member asking again gets the
        /// room as it is now (rejoin after a reconnect, or the next round's room). Status 2 in
        /// another room, 5 round over, 1 no such room, 6 left this game, 4 already started, 3 full.
        /// </summary>
        string Join(Account acc, int id)
        {
            Room room;
            live.TryGetValue(id, out room);
            int status = 0;
            Seat seat = room?.SeatOf(acc);
            if (seat == null)
            {
                if (acc.RoomId != 0) status = 2;
                else if (room == null) status = finished.ContainsKey(id) ? 5 : 1;
                else if (room.Left.Contains(acc.Userid)) status = 6;
                else if (room.State != RoomState.Waiting) status = 4;
                else if (room.Members.Count() == 4) status = 3;
            }
            var evt = Evt(20208);
            evt.param_20208 = new EVT.evt_20208 { status = status };
            if (status != 0)
            {
                Send(acc, evt);
                return "20208 status " + status;
            }
            bool isNew = seat == null;
            if (isNew)
            {
                int free = Array.IndexOf(room.Seats, null);
                seat = room.Seats[free] = new Seat { Place = free + 1, Acc = acc };
                acc.RoomId = room.Id;
            }
            DateTime now = DateTime.UtcNow;
            var r = evt.param_20208;
            r.user = new EVT.evt_20208_User();
            foreach (Seat s in room.Members)
            {
                var info = new EVT.evt_20208_UInfo
                {
                    userid = s.Acc.Userid, wealth = s.Wealth, bullet = s.Bullet, state = s.State,
                    master = s.Master ? 1 : 0, nickname = s.Acc.Nickname, headimg = "", ready = s.Ready,
                };
                // A result tells the client a game is under way; it is given between rounds only.
                if (room.State == RoomState.Between)
                {
                    info.result = new EVT.evt_20208_Result { wealth = s.Wealth, bullet = s.Bullet, score = s.Score, scoreTotal = s.ScoreTotal };
                }
                SetSeat(r.user, s.Place, info);
            }
            r.list.AddRange(room.Fish.Select(f => ToFish20208(f, now, room)));
            r.initBullet = Cfg.initBullet;
            r.count = room.Count;
            r.ar = room.Ar;
            // -1 not started, 0 a round is running, >0 the countdown to the next round.
            r.cd = room.State == RoomState.Playing ? 0 : room.State == RoomState.Between ? room.Cd : -1;
            r.consuming = room.State == RoomState.Playing ? room.Elapsed : 0;
            r.lastRoomId = room.LastRoundId;
            Send(acc, evt);
            if (isNew)
            {
                var joined = Evt(20201);
                joined.param_20201 = new EVT.evt_20201 { userid = acc.Userid, place = seat.Place, master = 0, nickname = acc.Nickname, headimg = "" };
                ToOthers(room, acc, joined);
            }
            return "20208 status 0 room " + room.Id + " place " + seat.Place + " cd " + r.cd + (isNew ? " (+20201 to the others)" : "");
        }

        /// <summary>10213 -> 20213 to the other members (an error only to the sender); status 1 not in a room that waits (or a round count the config does not allow), 2 not the owner.</summary>
        string Settings(Account acc, CMD.cmd_10213 p)
        {
            Room room = RoomOf(acc);
            int status = 0;
            if (room == null || room.State != RoomState.Waiting || !Cfg.allowCount.Contains(p.count)) status = 1;
            else if (!room.SeatOf(acc).Master) status = 2;
            var evt = Evt(20213);
            evt.param_20213 = new EVT.evt_20213 { status = status };
            if (status != 0)
            {
                Send(acc, evt);
                return "20213 status " + status;
            }
            room.Count = p.count;
            room.Ar = p.ar;
            evt.param_20213.count = p.count;
            evt.param_20213.ar = p.ar;
            // Only the others hear of it: the owner's client already shows what it asked for, and
            // an echo would set its toggles again and send the next request (a request still in
            // flight would then bounce back and forth).
            ToOthers(room, acc, evt);
            return "20213 status 0 rounds " + p.count + " ar " + p.ar + " to the others";
        }

        /// <summary>
        /// 10209 -> 20209; status 1 when in no room. The others get 20202, or 20203 when the owner
        /// leaves a room that has not started (it is disbanded). A player who leaves a started game
        /// cannot come back to it (10208 status 6).
        /// </summary>
        string Exit(Account acc)
        {
            Room room = RoomOf(acc);
            var evt = Evt(20209);
            evt.param_20209 = new EVT.evt_20209 { status = room == null ? 1 : 0 };
            Send(acc, evt);
            if (room == null)
            {
                return "20209 status 1";
            }
            Seat seat = room.SeatOf(acc);
            // The last player to leave a running round ends it there: it is recorded as it stands.
            if (room.State == RoomState.Playing && room.Members.Count() == 1)
            {
                RecordRound(room, DateTime.UtcNow, 0);
            }
            room.Seats[seat.Place - 1] = null;
            acc.RoomId = 0;
            if (room.State == RoomState.Waiting && seat.Master)
            {
                foreach (Seat s in room.Members.ToList())
                {
                    s.Acc.RoomId = 0;
                    Send(s.Acc, Evt(20203));
                }
                live.Remove(room.Id);
                return "20209 status 0, room " + room.Id + " disbanded (20203 to the others)";
            }
            if (room.State != RoomState.Waiting)
            {
                room.Left.Add(acc.Userid);
            }
            var left = Evt(20202);
            left.param_20202 = new EVT.evt_20202 { userid = acc.Userid };
            ToAll(room, left);
            if (!room.Members.Any())
            {
                live.Remove(room.Id);
                return "20209 status 0, room " + room.Id + " is empty and closed";
            }
            return "20209 status 0 (20202 to the others)";
        }

        /// <summary>
        /// 10210 -> 20210 then 20204 cd 3, 2, 1, 0 to all. Status 1 not in a room, 2 not the owner,
        /// 4 already started, 3 fewer than two players (a quick game may start alone), 5 not enough
        /// pearls: the owner pays useGold for each round.
        /// </summary>
        string Start(Account acc)
        {
            Room room = RoomOf(acc);
            int status = 0;
            if (room == null) status = 1;
            else if (!room.SeatOf(acc).Master) status = 2;
            else if (room.State != RoomState.Waiting) status = 4;
            else if (room.Members.Count() < 2 && room.Type != 1) status = 3;
            else if (acc.Gold < Cfg.useGold * room.Count) status = 5;
            var evt = Evt(20210);
            evt.param_20210 = new EVT.evt_20210 { status = status };
            Send(acc, evt);
            if (status != 0)
            {
                return "20210 status " + status;
            }
            acc.Gold -= Cfg.useGold * room.Count;
            room.State = RoomState.Starting;
            room.Cd = StartCountdown;
            room.NextTick = DateTime.UtcNow.AddSeconds(1);
            PushCountdown(room);
            return "20210 status 0, pays " + Cfg.useGold * room.Count + " pearls, 20204 cd " + room.Cd + " to all";
        }

        /// <summary>10212 -> 20212 (+20205 to the others); status 1 not in a room, 2 not between rounds.</summary>
        string Ready(Account acc)
        {
            Room room = RoomOf(acc);
            int status = room == null ? 1 : room.State != RoomState.Between ? 2 : 0;
            var evt = Evt(20212);
            evt.param_20212 = new EVT.evt_20212 { status = status };
            Send(acc, evt);
            if (status != 0)
            {
                return "20212 status " + status;
            }
            room.SeatOf(acc).Ready = 1;
            var ready = Evt(20205);
            ready.param_20205 = new EVT.evt_20205 { userid = acc.Userid };
            ToOthers(room, acc, ready);
            if (room.Members.Where(s => s.State == 1).All(s => s.Ready == 1) && room.Cd > 1)
            {
                room.Cd = 1;
                return "20212 status 0 (+20205), all ready: the next round starts";
            }
            return "20212 status 0 (+20205 to the others)";
        }

        /// <summary>10211 -> 20211, the result of a finished round; status 1 when this user did not play it.</summary>
        string Result(Account acc, int roundId)
        {
            RoundRecord rec;
            finished.TryGetValue(roundId, out rec);
            var evt = Evt(20211);
            evt.param_20211 = new EVT.evt_20211 { status = 1 };
            if (rec != null && rec.Seats.Any(s => s.Userid == acc.Userid))
            {
                var r = evt.param_20211;
                r.status = 0;
                r.user = new EVT.evt_20211_User();
                foreach (SeatResult s in rec.Seats)
                {
                    var info = new EVT.evt_20211_UInfo
                    {
                        userid = s.Userid, wealth = s.Wealth, bullet = s.Bullet, score = s.Score, scoreTotal = s.ScoreTotal,
                        state = s.State, master = s.Master, nickname = s.Nickname, headimg = "",
                    };
                    switch (s.Place)
                    {
                        case 1: r.user.u1 = info; break;
                        case 2: r.user.u2 = info; break;
                        case 3: r.user.u3 = info; break;
                        case 4: r.user.u4 = info; break;
                    }
                }
                r.date = rec.Date;
                r.consuming = rec.Consuming;
                r.nextRoomid = rec.NextRoomId;
            }
            Send(acc, evt);
            return "20211 status " + evt.param_20211.status + " round " + roundId;
        }

        /// <summary>
        /// 10301 -> 20301. Stats 5 the game is over for this user, 4 no round is running in this
        /// room, 2 bullet id not in the config, 3 not enough bullets left (initBullet minus those
        /// used), 1 the fish is not (or no longer) there. A hit costs bullet[].consume; the fish is
        /// caught with chance (chance/100)^(life left/life) * aim/100, or when its life runs out,
        /// and its price is won. The others get 20306, 20302 and 20303 (death or new life).
        /// </summary>
        string Hit(Account acc, CMD.cmd_10301 p)
        {
            Room room = RoomOf(acc);
            var evt = Evt(20301);
            var r = evt.param_20301 = new EVT.evt_20301 { fishId = p.fishId };
            ServerConfig.BulletCfg bullet = Cfg.Bullet(p.bulletId);
            Seat seat = room?.SeatOf(acc);
            Fish fish = room?.Fish.FirstOrDefault(f => f.Id == p.fishId);
            if (room == null) r.stats = 5;
            else if (room.State != RoomState.Playing || p.roomid != room.Id) r.stats = 4;
            else if (bullet == null) r.stats = 2;
            else if (Cfg.initBullet - seat.Bullet < bullet.consume) r.stats = 3;
            else if (fish == null) r.stats = 1;
            if (r.stats != 0)
            {
                Send(acc, evt);
                return "20301 stats " + r.stats;
            }
            ServerConfig.FishCfg kind = Cfg.Fish(fish.ConfId);
            seat.Bullet += bullet.consume;
            double lifeShare = kind.life > 0 ? (double)fish.Life / kind.life : 1;
            double rate = Math.Pow(kind.chance / 100, lifeShare) * bullet.aim / 100;
            bool capture = random.NextDouble() < rate || fish.Life - bullet.hurt <= 0;
            if (capture)
            {
                room.Fish.Remove(fish);
                seat.Wealth += kind.price;
                r.t_wealth = kind.price;
            }
            else
            {
                fish.Life -= bullet.hurt;
                r.fishLife = fish.Life;
            }
            r.capture = capture;
            r.wealth = seat.Wealth;
            r.bullet = seat.Bullet;
            r.t_bullet = bullet.consume;
            Send(acc, evt);

            var effect = Evt(20306);
            effect.param_20306 = new EVT.evt_20306 { userid = acc.Userid, fishId = fish.Id, capture = capture };
            ToOthers(room, acc, effect);
            var hud = Evt(20302);
            hud.param_20302 = new EVT.evt_20302 { userid = acc.Userid, wealth = seat.Wealth, bullet = seat.Bullet, state = seat.State };
            ToOthers(room, acc, hud);
            var scene = Evt(20303);
            scene.param_20303 = new EVT.evt_20303();
            if (capture)
            {
                scene.param_20303.deathFishId.Add(fish.Id);
            }
            else
            {
                scene.param_20303.updateFish.Add(new EVT.evt_20303_FishLife { fishId = fish.Id, lifeValue = fish.Life });
            }
            ToOthers(room, acc, scene);
            return "20301 stats 0 fish " + fish.Id + (capture ? " caught +" + kind.price : " life " + fish.Life) + " (wealth " + seat.Wealth + ", bullets used " + seat.Bullet + ")";
        }

        /// <summary>10307 -> 20307 to the others in the room; no answer.</summary>
        string Rotation(Account acc, int rotation)
        {
            Room room = RoomOf(acc);
            if (room == null)
            {
                return "not in a room";
            }
            var evt = Evt(20307);
            evt.param_20307 = new EVT.evt_20307 { userid = acc.Userid, rotation = rotation };
            ToOthers(room, acc, evt);
            return "20307 rotation " + rotation + " to the others";
        }

        /// <summary>10401 -> 20401: one pearl (goods no 0) for a watched ad, stats 1 past the daily limit.</summary>
        string AdWatched(Account acc)
        {
            int day = DateTime.UtcNow.DayOfYear + DateTime.UtcNow.Year * 1000;
            if (acc.AdDay != day)
            {
                acc.AdDay = day;
                acc.AdViews = 0;
            }
            var evt = Evt(20401);
            evt.param_20401 = new EVT.evt_20401 { stats = acc.AdViews >= AdDailyLimit ? 1 : 0 };
            if (evt.param_20401.stats == 0)
            {
                acc.AdViews++;
                acc.Gold += 1;
                evt.param_20401.goods.Add(new EVT.evt_20401_Goods { no = 0, num = 1, total = acc.Gold, limit = AdDailyLimit - acc.AdViews });
            }
            Send(acc, evt);
            return "20401 stats " + evt.param_20401.stats + " (ads today " + acc.AdViews + ", pearls " + acc.Gold + ")";
        }

        /// <summary>10402 -> 20402: goods 0 (lock fish) or 1 (auto shoot) are used up; stats 1 when there are not enough.</summary>
        string UseGoods(Account acc, CMD.cmd_10402 p)
        {
            int have = p.no == 0 ? acc.LockFish : p.no == 1 ? acc.AutoShoot : 0;
            int stats = p.num > 0 && have >= p.num ? 0 : 1;
            if (stats == 0)
            {
                if (p.no == 0) acc.LockFish -= p.num; else acc.AutoShoot -= p.num;
            }
            var evt = Evt(20402);
            evt.param_20402 = new EVT.evt_20402 { stats = stats };
            Send(acc, evt);
            return "20402 stats " + stats;
        }

        #endregion

        #region connection

        /// <summary>During a round the others see a player come back (20302 state 1).</summary>
        public void OnConnected(Account acc)
        {
            PushState(acc);
        }

        /// <summary>The player keeps the seat; during a round the others see it offline (20302 state 2).</summary>
        public void OnDisconnected(Account acc)
        {
            PushState(acc);
        }

        void PushState(Account acc)
        {
            Room room = RoomOf(acc);
            if (room != null && room.State == RoomState.Playing)
            {
                Seat seat = room.SeatOf(acc);
                var evt = Evt(20302);
                evt.param_20302 = new EVT.evt_20302 { userid = acc.Userid, wealth = seat.Wealth, bullet = seat.Bullet, state = seat.State };
                ToOthers(room, acc, evt);
            }
        }

        #endregion

        #region rounds

        /// <summary>Runs each started room once a second (called often, under Server.Gate).</summary>
        public void Tick(DateTime now)
        {
            foreach (Room room in live.Values.Distinct().ToList())
            {
                if (room.State == RoomState.Waiting || now < room.NextTick)
                {
                    continue;
                }
                room.NextTick = room.NextTick.AddSeconds(1);
                if (room.State == RoomState.Playing)
                {
                    PlaySecond(room, now);
                }
                else
                {
                    room.Cd--;
                    PushCountdown(room);
                    if (room.Cd <= 0)
                    {
                        StartRound(room, now);
                    }
                }
            }
        }

        void PushCountdown(Room room)
        {
            var evt = Evt(20204);
            evt.param_20204 = new EVT.evt_20204 { cd = Math.Max(0, room.Cd) };
            ToAll(room, evt);
            server.Log("room " + room.Id + " 20204 cd " + evt.param_20204.cd);
        }

        void StartRound(Room room, DateTime now)
        {
            room.State = RoomState.Playing;
            room.Elapsed = 0;
            foreach (Seat s in room.Members)
            {
                s.Wealth = 0;
                s.Bullet = 0;
                s.Ready = 0;
            }
            foreach (Fish f in room.Fish)
            {
                f.SpawnAt = now;
            }
            server.Log("room " + room.Id + " round " + room.Round + "/" + room.Count + " starts (" + Cfg.time + " s, " + room.Fish.Count + " fish)");
        }

        /// <summary>One second of a round: 20304 time left, fish that swam their route vanish, new fish when fewer than min are left.</summary>
        void PlaySecond(Room room, DateTime now)
        {
            room.Elapsed++;
            int surplus = Math.Max(0, Cfg.time - room.Elapsed);
            var time = Evt(20304);
            time.param_20304 = new EVT.evt_20304 { surplus = surplus, consuming = room.Elapsed };
            ToAll(room, time);
            if (surplus == 0)
            {
                EndRound(room, now);
                return;
            }
            var scene = new EVT.evt_20303();
            foreach (Fish f in room.Fish.Where(f => (now - f.SpawnAt).TotalSeconds >= FishSwimSeconds).ToList())
            {
                room.Fish.Remove(f);
                scene.disaFishId.Add(f.Id);
            }
            if (room.Fish.Count < Cfg.min)
            {
                scene.addFish.AddRange(SpawnWave(room, now).Select(f => ToFish20303(f, now)));
            }
            if (scene.addFish.Count > 0 || scene.disaFishId.Count > 0)
            {
                var evt = Evt(20303);
                evt.param_20303 = scene;
                ToAll(room, evt);
                server.Log("room " + room.Id + " 20303 +" + scene.addFish.Count + " fish, " + scene.disaFishId.Count + " gone, " + room.Fish.Count + " swimming");
            }
        }

        /// <summary>
        /// 20305 to all: this round's wealth and bullets, score = wealth - bullets, scoreTotal over
        /// the rounds, and the next round's room id (0 after the last round, which ends the game).
        /// </summary>
        void EndRound(Room room, DateTime now)
        {
            int nextId = room.Round < room.Count ? NewRoomId() : 0;
            RoundRecord rec = RecordRound(room, now, nextId);

            var evt = Evt(20305);
            var r = evt.param_20305 = new EVT.evt_20305 { consuming = room.Elapsed, nextRoomid = nextId };
            foreach (SeatResult s in rec.Seats)
            {
                var info = new EVT.evt_20305_UInfo
                {
                    userid = s.Userid, state = s.State, wealth = s.Wealth, bullet = s.Bullet,
                    score = s.Score, scoreTotal = s.ScoreTotal, nickname = s.Nickname, headimg = "",
                };
                switch (s.Place)
                {
                    case 1: r.u1 = info; break;
                    case 2: r.u2 = info; break;
                    case 3: r.u3 = info; break;
                    case 4: r.u4 = info; break;
                }
            }
            ToAll(room, evt);
            live.Remove(room.Id);
            room.Fish.Clear();
            if (nextId != 0)
            {
                server.Log("room " + room.Id + " round " + room.Round + " ends: 20305 to all, next round room " + nextId);
                room.LastRoundId = room.Id;
                room.Id = nextId;
                room.Round++;
                room.State = RoomState.Between;
                room.Cd = BetweenRoundsCountdown;
                FillFish(room, now);
                live[nextId] = room;
                foreach (Seat s in room.Members)
                {
                    s.Acc.RoomId = nextId;
                }
            }
            else
            {
                server.Log("room " + room.Id + " round " + room.Round + " ends: 20305 to all, game over");
                foreach (Seat s in room.Members)
                {
                    s.Acc.RoomId = 0;
                }
            }
        }

        /// <summary>The result of the room's round (score = wealth - bullets, scoreTotal over the rounds), kept for get-result and in each player's records.</summary>
        RoundRecord RecordRound(Room room, DateTime now, int nextId)
        {
            var rec = new RoundRecord { RoundId = room.Id, Date = (int)new DateTimeOffset(now).ToUnixTimeSeconds(), Consuming = room.Elapsed, NextRoomId = nextId };
            foreach (Seat s in room.Members)
            {
                s.Score = s.Wealth - s.Bullet;
                s.ScoreTotal += s.Score;
                rec.Seats.Add(new SeatResult
                {
                    Place = s.Place, Userid = s.Acc.Userid, Nickname = s.Acc.Nickname, Master = s.Master ? 1 : 0, State = s.State,
                    Wealth = s.Wealth, Bullet = s.Bullet, Score = s.Score, ScoreTotal = s.ScoreTotal,
                });
                if (!s.Acc.Games.Contains(room.Record))
                {
                    s.Acc.Games.Add(room.Record);
                }
            }
            finished[room.Id] = rec;
            room.Record.Rounds.Add(rec);
            return rec;
        }

        #endregion

        #region fish

        /// <summary>The fish a round starts with: waves until there are at least min.</summary>
        void FillFish(Room room, DateTime now)
        {
            for (int i = 0; i < 10; i++)
            {
                if (SpawnWave(room, now).Count == 0 || room.Fish.Count >= Cfg.min)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// A wave: nextStart kinds picked at random among those below their limit (limit 0 never
        /// swims here), each filled up to its limit, never more than max fish in all. Each fish
        /// takes a random route its kind does not ignore.
        /// </summary>
        List<Fish> SpawnWave(Room room, DateTime now)
        {
            var added = new List<Fish>();
            int max = Cfg.max > 0 ? Cfg.max : int.MaxValue;
            var kinds = Cfg.fish
                .Where(k => k.limit > 0 && room.Fish.Count(f => f.ConfId == k.id) < k.limit && RoutesOf(k).Any())
                .OrderBy(k => random.Next())
                .Take(Math.Max(1, Cfg.nextStart))
                .ToList();
            foreach (ServerConfig.FishCfg kind in kinds)
            {
                int n = kind.limit - room.Fish.Count(f => f.ConfId == kind.id);
                for (int i = 0; i < n && room.Fish.Count < max; i++)
                {
                    List<ServerConfig.RouteCfg> routes = RoutesOf(kind);
                    ServerConfig.RouteCfg route = routes[random.Next(routes.Count)];
                    var fish = new Fish
                    {
                        Id = room.NextFishId++,
                        ConfId = kind.id,
                        Route = route.id,
                        RotationY = random.Next(4),
                        Life = kind.life,
                        Pos = new[] { route.p?.x ?? 0, route.p?.y ?? 0, route.p?.z ?? 0 },
                        Rot = new[] { 0, random.Next(Math.Max(0, route.r?.y ?? 0) + 1), 0 },
                        Scale = new[] { Between(route.s?.x), 1, Between(route.s?.z) },
                        SpawnAt = now,
                    };
                    room.Fish.Add(fish);
                    added.Add(fish);
                }
            }
            return added;
        }

        List<ServerConfig.RouteCfg> RoutesOf(ServerConfig.FishCfg kind)
        {
            return Cfg.route.Where(r => kind.routeIgnore == null || !kind.routeIgnore.Contains(r.id)).ToList();
        }

        int Between(ServerConfig.Range range)
        {
            return range == null || range.max < range.min ? 1 : random.Next(range.min, range.max + 1);
        }

        /// <summary>Seconds the fish has swum; 0 while the round has not begun.</summary>
        static int Birth(Fish f, DateTime now, Room room)
        {
            return room.State == RoomState.Playing ? (int)(now - f.SpawnAt).TotalSeconds : 0;
        }

        static EVT.evt_XYZ Xyz(int[] v)
        {
            return new EVT.evt_XYZ { x = v[0], y = v[1], z = v[2] };
        }

        static EVT.evt_20206_Fish ToFish20206(Fish f, DateTime now, Room room)
        {
            return new EVT.evt_20206_Fish
            {
                fishConfId = f.ConfId, routeConfId = f.Route, postion = Xyz(f.Pos), rotation = Xyz(f.Rot), scale = Xyz(f.Scale),
                rotationY = f.RotationY, fishId = f.Id, lifeValue = f.Life, birthTime = Birth(f, now, room),
            };
        }

        static EVT.evt_20208_Fish ToFish20208(Fish f, DateTime now, Room room)
        {
            return new EVT.evt_20208_Fish
            {
                fishConfId = f.ConfId, routeConfId = f.Route, postion = Xyz(f.Pos), rotation = Xyz(f.Rot), scale = Xyz(f.Scale),
                rotationY = f.RotationY, fishId = f.Id, lifeValue = f.Life, birthTime = Birth(f, now, room),
            };
        }

        static EVT.evt_20303_Fish ToFish20303(Fish f, DateTime now)
        {
            return new EVT.evt_20303_Fish
            {
                fishConfId = f.ConfId, routeConfId = f.Route, postion = Xyz(f.Pos), rotation = Xyz(f.Rot), scale = Xyz(f.Scale),
                rotationY = f.RotationY, fishId = f.Id, lifeValue = f.Life, birthTime = (int)(now - f.SpawnAt).TotalSeconds,
            };
        }

        #endregion

        #region helpers

        Room RoomOf(Account acc)
        {
            Room room;
            return acc.RoomId != 0 && live.TryGetValue(acc.RoomId, out room) && room.SeatOf(acc) != null ? room : null;
        }

        /// <summary>A 4-digit id (the client pads room ids to four digits) that no room or round has.</summary>
        int NewRoomId()
        {
            var free = Enumerable.Range(1000, 9000).Where(id => !live.ContainsKey(id) && !finished.ContainsKey(id)).ToList();
            return free.Count == 0 ? 0 : free[random.Next(free.Count)];
        }

        static void SetSeat(EVT.evt_20208_User user, int place, EVT.evt_20208_UInfo info)
        {
            switch (place)
            {
                case 1: user.u1 = info; break;
                case 2: user.u2 = info; break;
                case 3: user.u3 = info; break;
                case 4: user.u4 = info; break;
            }
        }

        static void Send(Account acc, EVT evt)
        {
            if (acc.Socket != null)
            {
                acc.Socket.Push(evt);
            }
        }

        static void ToAll(Room room, EVT evt)
        {
            foreach (Seat s in room.Members)
            {
                Send(s.Acc, evt);
            }
        }

        static void ToOthers(Room room, Account acc, EVT evt)
        {
            foreach (Seat s in room.Members.Where(s => s.Acc != acc))
            {
                Send(s.Acc, evt);
            }
        }

        #endregion
    }
}
