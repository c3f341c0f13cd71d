using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

/// <summary>
/// Jobs 20 to 24, 30 and 36 to 40 (and the stored goods of job 25): the offline round against three
/// AI players - its start from the offline lobby for a pearl, the cannon and local damage, guns and
/// their unlocking with coins, bought bullets, locking a fish and auto fishing with goods, the
/// rivals and the fish that attack, the end of the round (by the clock, or by a long pause), the
/// settlement, the wealth rank and the way back to the lobby.
/// </summary>
[Collection("online")]
public class OfflineTests
{
    private const string Nickname = "Nemo";
    private const string Bullets = "UISelfWeb/bg/Bullet/Count";
    private const string Coins = "UITotalWealth/Wealth/Text";
    private const string Settle = "UIOverSettle/Image/btn_Back";

    private readonly GameServer _server;

    public OfflineTests(GameServer server)
    {
        _server = server;
    }

    /// <summary>Five seconds away end a round instead of the configured 60.</summary>
    private static readonly (string, string, string) ShortPause = ("Config/ConstantsConfig.json", "\"num\": 60,", "\"num\": 5,");

    /// <summary>A player named Nemo whose data folder already holds these stored ints.</summary>
    private static Game NewPlayer(string storedInts, params (string, string, string)[] changes)
    {
        string data = Path.Combine(Path.GetTempPath(), "talberex-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(data);
        File.WriteAllText(Path.Combine(data, "PlayerPrefs.json"),
            "{\"int\": {\"HasRename\": 1, " + storedInts + "}, \"string\": {\"Name\": \"" + Nickname + "\"}}");
        return new Game(data, changes);
    }

    /// <summary>
    /// Runs frames until the screen shows the text, looking a few times a second: the screen of a
    /// round lists every fish and route, too much to take at every frame.
    /// </summary>
    private static bool Sees(Game game, string text, float seconds)
    {
        for (float waited = 0; ; waited += 0.25f)
        {
            if (game.Screen().Contains(text))
            {
                return true;
            }
            if (waited >= seconds)
            {
                return false;
            }
            game.Wait(0.25f);
        }
    }

    /// <summary>From the start to a round whose clock runs (the seats filled, the countdown over).</summary>
    private static void ToRound(Game game, string clock = "02:5")
    {
        Flows.ToOfflineLobby(game);
        game.Do("click UIOfflineMode/btn_OfflineMode");
        Assert.True(Sees(game, "txt_Time  text=\"" + clock, 20), "no round:\n" + game.Tail);
    }

    /// <summary>A number as the pages show it ("1,234", "-3").</summary>
    private static int Number(string text)
    {
        return int.Parse(text, NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
    }

    /// <summary>A member of the player's own seat (AppPlayerData.uinfo).</summary>
    private static int Seat(Game game, string member)
    {
        object self = game.Static("AppPlayerData", "uinfo");
        return (int)self.GetType().GetProperty(member).GetValue(self);
    }

    /// <summary>The app goes to the background (true) or comes back (false).</summary>
    private static void Pause(Game game, bool paused)
    {
        Assembly stubs = AssemblyLoadContext.GetLoadContext(game.Static("AppPlayerData", "uinfo").GetType().Assembly)
            .Assemblies.First(a => a.GetName().Name == "Stubs");
        stubs.GetType("UnityEngine.Host", true).GetMethod("Pause").Invoke(null, new object[] { paused });
    }

    /// <summary>
    /// Where the dearest fish in view (the hardest to catch) swims on the screen ("X Y", away from
    /// the edges), or null while none does; only a kind that keeps to its route when hit (the
    /// others come at the glass at once), and not the treasure fish (its goods would count).
    /// </summary>
    private static string FishInView(Game game)
    {
        Assembly stubs = AssemblyLoadContext.GetLoadContext(game.Static("AppPlayerData", "uinfo").GetType().Assembly)
            .Assemblies.First(a => a.GetName().Name == "Stubs");
        object actor = stubs.GetType("UnityEngine.GameObject", true).GetMethod("Find").Invoke(null, new object[] { "Actors/FishsActor" });
        object fishsActor = actor.GetType().GetMethod("GetComponent", new[] { typeof(Type) })
            .Invoke(actor, new object[] { game.Static("AppPlayerData", "uinfo").GetType().Assembly.GetType("FishsActor", true) });
        string at = null;
        int dearest = 0;
        foreach (object fish in ((System.Collections.IDictionary)fishsActor.GetType().GetField("fishDictionary").GetValue(fishsActor)).Values)
        {
            Func<string, object> field = name => fish.GetType().GetField(name).GetValue(fish);
            object screen = field("ScreenPos");
            float x = (float)screen.GetType().GetField("x").GetValue(screen), y = (float)screen.GetType().GetField("y").GetValue(screen);
            if ((bool)field("InView") && (bool)field("isUsed") && !(bool)field("isAttack")
                && !new[] { 1, 5, 7, 8, 9, 10, 11, 22 }.Contains((int)field("FishConfId"))
                && x > 200 && x < 1080 && y > 150 && y < 570 && (int)field("Price") > dearest)
            {
                dearest = (int)field("Price");
                at = (int)x + " " + (int)y;
            }
        }
        return at;
    }

    /// <summary>The settlement row of a player: its texts by path below the row.</summary>
    private static Dictionary<string, string> SettleRow(Game game, string nickname)
    {
        var rows = new Dictionary<string, Dictionary<string, string>>();
        foreach (Match m in Regex.Matches(game.Screen(), "SettleInfos/(Player\\d)/(\\S+)  text=\"([^\"]*)\""))
        {
            if (!rows.ContainsKey(m.Groups[1].Value))
            {
                rows[m.Groups[1].Value] = new Dictionary<string, string>();
            }
            rows[m.Groups[1].Value][m.Groups[2].Value] = m.Groups[3].Value;
        }
        return rows.Values.Single(row => row["Image/Nickname"] == nickname);
    }

    /// <summary>The bullets a settlement row shows as used ("-&lt;color&gt;97&lt;/color&gt;/1,000" gives 97).</summary>
    private static int Used(Dictionary<string, string> row)
    {
        return Number(Regex.Match(row["GameObject/Bullet/Text"], ">([0-9,]+)<").Groups[1].Value);
    }

    /// <summary>What the data folder of a run stores (PlayerPrefs, written when the run quits).</summary>
    private static string Stored(Game game)
    {
        return File.ReadAllText(Path.Combine(game.Data, "PlayerPrefs.json"));
    }

    [Fact]
    public void ARoundCostsAPearlOnlyWhenItStarts()
    {
        using (var game = NewPlayer("\"Pearl\": 0"))
        {
            Flows.ToOfflineLobby(game);
            game.Do("click UIOfflineMode/btn_OfflineMode");
            Assert.True(game.WaitForScreen(Flows.Text("Pleaseseetheadvertisementforpearls"), 5), game.Tail);
            Assert.DoesNotContain("UISubmarine", game.Screen());

            // The advert the tip points to gives the pearl.
            game.Do("click UIOfflineLobbyInteraction/btn_ViewAD");
            Assert.True(game.WaitForScreen("UIOfflineUserInfo/Pearl/Text  text=\"1\"", 10), game.Tail);

            // The AI players take their seats a second apart; closing the page before the last one
            // is seated cancels the round, and nothing is paid.
            game.Do("click UIOfflineMode/btn_OfflineMode");
            string seats = game.Screen();
            Assert.Contains("Seat1/Info/img_Nickname_bg/Nickname  text=\"" + Nickname + "\"", seats);
            Assert.Contains("Seat2/Info/img_Nickname_bg/Nickname", seats);
            Assert.DoesNotContain("Seat3/Info/img_Nickname_bg/Nickname", seats);
            game.Do("click UISubmarine/img_bg/btn_Close");
            game.Wait(4);
            Assert.Contains("--- screen (Lobby) ---", game.Screen());
            Assert.Equal("1", Flows.TextAt(game, "UIOfflineUserInfo/Pearl/Text"));

            game.Do("click UIOfflineMode/btn_OfflineMode");
            Assert.True(game.WaitForScreen("Seat4/Info/img_Nickname_bg/Nickname", 5), game.Tail);
            Assert.True(Sees(game, "--- screen (OfflineGame) ---", 10), game.Tail);
            string device = File.ReadAllText(Path.Combine(game.Data, "device-id.txt")).Trim();
            Assert.True(game.WaitUntil(() => _server.Log.Contains("devNo " + device + " logs GameStart"), 10), _server.Log);
            game.Dispose();
            Assert.Contains("\"Pearl\": 0", Stored(game));
        }
    }

    [Fact]
    public void AWholeRoundAgainstTheRivalsPaysTheScoreAndRanksThePlayers()
    {
        // The whole round of three minutes.
        using (var game = NewPlayer("\"RecordWealth\": 5000"))
        {
            ToRound(game);
            // Two-handed mode: the cannon fires along the view while it is touched. It is held until
            // it has caught a fish, and from then on let go at each hit: a hit fish of a kind that
            // fights back comes at the glass from in view, where it can reach it. While none has,
            // the cannon is touched again after ten quiet seconds.
            game.Do("touch 640 70");
            bool holding = true, rivalsWon = false, attacked = false;
            int spent = 0, quiet = 0;
            Func<bool> watch = () =>
            {
                // A hit of gun 1 costs one bullet; a fish (or the boss) reaching the glass costs 4
                // to 8 at once.
                int used = Seat(game, "Bullet");
                attacked |= used - spent >= 4;
                bool hit = used > spent;
                spent = used;
                return holding && hit && Seat(game, "Wealth") > 0;
            };
            for (int i = 0; !game.Screen().Contains(Settle); i++)
            {
                Assert.True(i < 75, "the round did not end:\n" + game.Tail);
                if (game.WaitUntil(watch, 5))
                {
                    game.Do("release");
                    holding = false;
                    quiet = 0;
                }
                else if (!holding && !attacked && ++quiet == 2)
                {
                    game.Do("touch 640 70");
                    holding = true;
                }
                string screen = game.Screen();
                // The live rank shows the four players by wealth; the rivals win some of it.
                int[] rank = Regex.Matches(screen, "UIRealTimeRank/Rank\\d/Wealth/Text  text=\"([0-9,]+)\"")
                    .Select(m => Number(m.Groups[1].Value)).ToArray();
                Assert.Equal(4, rank.Length);
                Assert.Equal(rank.OrderByDescending(w => w), rank);
                rivalsWon |= rank.Sum() > Seat(game, "Wealth");
            }
            Assert.True(rivalsWon, "the rivals won nothing");
            Assert.True(attacked, "no fish attacked");

            // The rows go by wealth; the player's score is the wealth won less the bullets used,
            // and it is added to the coins once the coin animation is over.
            game.Wait(6);
            Dictionary<string, string> row = SettleRow(game, Nickname);
            int wealth = Number(row["GameObject/Wealth/Text"]), score = Number(row["GameObject/img_Score/Score"]);
            Assert.True(wealth > 0, "the cannon caught nothing");
            Assert.Equal(Seat(game, "Wealth"), wealth);
            Assert.Equal(wealth - Used(row), score);
            int coins = Math.Max(0, 5000 + score);
            Assert.Equal(coins > 9999 ? coins / 1000 + "K" : coins.ToString(), row["GameObject/img_Surplus/txt_Surplus"]);
            int[] wealths = Regex.Matches(game.Screen(), "SettleInfos/Player\\d/GameObject/Wealth/Text  text=\"([0-9,]+)\"")
                .Select(m => Number(m.Groups[1].Value)).ToArray();
            Assert.Equal(wealths.OrderByDescending(w => w), wealths);

            // The four players enter the wealth rank with their wealth of this round.
            game.Do("click UIOverSettle/Image/btn_Rank");
            string ranks = game.Screen();
            Assert.Equal(4, Regex.Matches(ranks, "WealthRankItem\\(Clone\\)\\[[1-4]\\]/txt_NickName").Count);
            Assert.Contains("txt_NickName  text=\"" + Nickname + "\"", ranks);
            Assert.Contains("txt_Wealth  text=\"" + wealth + "\"", ranks);
            game.Do("click UIWealthRank/Image/btn_Close");

            game.Do("click " + Settle);
            Assert.True(game.WaitForScreen("UIOfflineUserInfo/Gold/Text  text=\"" + coins.ToString("N0", CultureInfo.InvariantCulture) + "\"", 20), game.Tail);
            game.Dispose();
            Assert.Contains("\"RecordWealth\": " + coins, Stored(game));
        }
    }

    [Fact]
    public void GunsAreUnlockedAndBulletsBoughtWithCoinsAndALongPausePaysNothing()
    {
        using (var game = NewPlayer("\"RecordWealth\": 30500", ShortPause))
        {
            ToRound(game);
            // Back from the background with no pause before it: no time was spent away, and the
            // round goes on.
            Pause(game, false);
            Assert.DoesNotContain(Settle, game.Screen());
            game.Do("click UIGunsPage/Guns/Gun2");
            Assert.Equal("3", Flows.TextAt(game, "UIGunsPage/GunInfo/Bullet/Text"));
            Assert.Equal("30", Flows.TextAt(game, "UIGunsPage/GunInfo/Hp/Text"));
            Assert.Contains("UIGunsPage/btn_Unlock", game.Screen());

            // Gun 3 costs more than the stored coins; gun 2 costs 30,000 of them.
            game.Do("click UIGunsPage/Guns/Gun3");
            game.Do("click UIGunsPage/btn_Unlock");
            Assert.Equal("60,000", Flows.TextAt(game, "UICannonUnlock/img_bg/txt_Price"));
            game.Do("click UICannonUnlock/img_bg/btn_Unlock");
            Assert.Equal(Flows.Text("beshortofgoldcoins"), Flows.TextAt(game, "UITipsKeyFlyAway/img_bg/txt_Tip"));
            game.Do("click UICannonUnlock/img_bg/btn_Close");
            game.Do("click UIGunsPage/Guns/Gun2");
            game.Do("click UIGunsPage/btn_Unlock");
            Assert.Equal("30,000", Flows.TextAt(game, "UICannonUnlock/img_bg/txt_Price"));
            game.Do("click UICannonUnlock/img_bg/btn_Unlock");
            string screen = game.Screen();
            Assert.DoesNotContain("UICannonUnlock/img_bg", screen);
            Assert.DoesNotContain("UIGunsPage/btn_Unlock", screen);
            Assert.Equal("500", Flows.TextAt(game, Coins));

            // With all but two of the round's bullets spent (as after a minute of shooting), gun 2
            // (3 a shot) runs dry; touching the cannon then offers bullets for 10 coins each.
            object self = game.Static("AppPlayerData", "uinfo");
            self.GetType().GetProperty("Bullet").SetValue(self, 998);
            Assert.True(Enumerable.Range(0, 40).Any(_ =>
            {
                game.Do("touch 640 70");
                game.Wait(1);
                game.Do("release");
                return Sees(game, "UIBuyWeb/img_bg", 0.25f);
            }), game.Tail);
            Assert.True(Number(Flows.TextAt(game, Bullets)) < 3);
            game.Do("slide UIBuyWeb/img_bg/sld_Count 100");
            Assert.Equal("1,000", Flows.TextAt(game, "UIBuyWeb/img_bg/txt_Price"));
            game.Do("click UIBuyWeb/img_bg/btn_Confirm");
            Assert.Equal(Flows.Text("beshortofgoldcoins"), Flows.TextAt(game, "UITipsKeyFlyAway/img_bg/txt_Tip"));
            game.Do("slide UIBuyWeb/img_bg/sld_Count 50");
            game.Do("click UIBuyWeb/img_bg/btn_Confirm");
            Assert.DoesNotContain("UIBuyWeb/img_bg", game.Screen());
            Assert.Equal("0", Flows.TextAt(game, Coins));
            Assert.Equal((1000 - Seat(game, "Bullet")).ToString(), Flows.TextAt(game, Bullets));
            Assert.Equal(50, Seat(game, "BuyWebCount"));

            // Away for longer than allowed (5 seconds in this run): the round ends there, unpaid and unranked.
            Pause(game, true);
            Thread.Sleep(6_000);
            Pause(game, false);
            Assert.True(Sees(game, Settle, 2), game.Tail);
            game.Wait(6);
            Dictionary<string, string> row = SettleRow(game, Nickname);
            Assert.EndsWith("/1,050", row["GameObject/Bullet/Text"]);
            Assert.Equal("30K", row["GameObject/img_Surplus/txt_Surplus"]);
            game.Do("click UIOverSettle/Image/btn_Rank");
            Assert.DoesNotContain("WealthRankItem", game.Screen());
            game.Do("click UIWealthRank/Image/btn_Close");

            game.Do("click " + Settle);
            Assert.True(game.WaitForScreen("UIOfflineUserInfo/Gold/Text  text=\"0\"", 20), game.Tail);
            game.Dispose();
            string stored = Stored(game);
            Assert.Contains("\"RecordWealth\": 0", stored);
            Assert.Contains("\"UnlockData\": 3", stored);
        }
    }

    [Fact]
    public void LockingAFishAndAutoFishingEachUseOneOfTheirGoods()
    {
        using (var game = NewPlayer("\"Goods0\": 1, \"Goods1\": 1"))
        {
            ToRound(game);
            Assert.Equal("1", Flows.TextAt(game, "UIGoods/tgl_Lock/txt_Count"));
            Assert.Equal("1", Flows.TextAt(game, "UIGoods/tgl_Auto/txt_Count"));

            // Lock: one goods 0; the cannon then fires at the fish the player taps.
            game.Do("click UIGoods/tgl_Lock");
            Assert.Equal("0", Flows.TextAt(game, "UIGoods/tgl_Lock/txt_Count"));
            Assert.Contains("UILockTips", game.Screen());
            int from = game.Log.Length;
            bool locked = false;
            for (int i = 0; i < 200 && !locked; i++)
            {
                game.Do("touch " + (100 + i * 97 % 1080) + " " + (150 + i * 53 % 450));
                game.Wait(0.05f);
                game.Do("release");
                game.Wait(0.05f);
                locked = game.Log.IndexOf("fire to fish", from, StringComparison.Ordinal) >= 0;
            }
            Assert.True(locked, "no fish was locked:\n" + game.Tail);
            // A finger held on a fish locks it once: the cannon fires at it at once, and then every
            // 0.2 seconds, not at every frame. Three fish are held for 0.15 seconds each.
            int shots = 0;
            for (int i = 0; i < 3; i++)
            {
                string fish = null;
                Assert.True(game.WaitUntil(() => (fish = FishInView(game)) != null, 20), "no fish in view:\n" + game.Tail);
                int held = game.Log.Length;
                game.Do("touch " + fish);
                game.Wait(0.15f);
                game.Do("release");
                int now = Regex.Matches(game.Log.Substring(held), "fire to fish").Count;
                Assert.True(now <= 1, now + " shots in 0.15 seconds:\n" + game.Tail);
                shots += now;
                game.Wait(0.3f);
            }
            Assert.True(shots > 0, "no shot at a held fish:\n" + game.Tail);
            // A value tip shown just before a new lock still goes after its 2 seconds: the lock
            // replaces only its own firing loop on the shared coroutine host.
            for (int before = game.Log.Length; game.Log.IndexOf("fish is null:False", before, StringComparison.Ordinal) < 0;)
            {
                string fish = null;
                Assert.True(game.WaitUntil(() => (fish = FishInView(game)) != null, 20), "no fish in view:\n" + game.Tail);
                before = game.Log.Length;
                Flows.ShowPage(game, "UITipsValue", "7");
                Flows.Tap(game, fish);
            }
            Assert.True(game.WaitUntil(() => !game.Screen().Contains("UITipsValue/img_bg/txt_Tip"), 4), game.Tail);
            // Lock off again: the slot goes, as no goods 0 are left.
            game.Do("click UIGoods/tgl_Lock");
            Assert.DoesNotContain("UIGoods/tgl_Lock", game.Screen());

            // Auto fishing needs at least one kind of fish, then costs one goods 1.
            game.Do("click UIGoods/tgl_Auto");
            game.Do("click UISelectAutoFishing/img_bg/Confirm");
            Assert.Equal(Flows.Text("tip5002"), Flows.TextAt(game, "UITipsKey/img_bg/txt_Tip"));
            // All kinds but the boss: ticking one off after "all" keeps the others.
            game.Do("toggle UISelectAutoFishing/img_bg/Toggle on");
            game.Do("toggle UISelectAutoFishing/img_bg/Content/Fish1 off");
            string kinds = game.Screen();
            Assert.Contains("UISelectAutoFishing/img_bg/Toggle  toggle=off", kinds);
            Assert.Contains("Content/Fish1  toggle=off", kinds);
            Assert.Equal(19, Regex.Matches(kinds, "Content/Fish\\d+  toggle=on").Count);
            game.Do("click UISelectAutoFishing/img_bg/Confirm");
            Assert.Equal(Flows.Text("Youwillconsumeanautomaticfishing"), Flows.TextAt(game, "UITipsWithBtn/Image/GameObject/Tip"));
            game.Do("click UITipsWithBtn/Image/GameObject/Buttons/ButtonConfirm");
            Assert.Equal("0", Flows.TextAt(game, "UIGoods/tgl_Auto/txt_Count"));
            // The cannon now shoots by itself, nothing touched.
            int bullets = Number(Flows.TextAt(game, Bullets)), wealth = Seat(game, "Wealth");
            Assert.True(game.WaitUntil(() => Seat(game, "Wealth") > wealth, 30), game.Tail);
            Assert.True(Number(Flows.TextAt(game, Bullets)) < bullets);

            // Turning it off is confirmed, as it cannot be turned on again.
            game.Do("click UIGoods/tgl_Auto");
            Assert.Equal(Flows.Text("ClosecannotbeopenedagainAreyousuretoclose"), Flows.TextAt(game, "UITipsWithBtn/Image/GameObject/Tip"));
            game.Do("click UITipsWithBtn/Image/GameObject/Buttons/ButtonConfirm");
            Assert.DoesNotContain("UIGoods/tgl_Auto", game.Screen());

            // Both uses are reported to the stats server; the goods left are stored, and so is the
            // quit in the middle of a round.
            string device = File.ReadAllText(Path.Combine(game.Data, "device-id.txt")).Trim();
            Func<int> uses = () => Regex.Matches(_server.Log, "devNo " + device + " logs ([A-Za-z,]+)")
                .Sum(m => m.Groups[1].Value.Split(',').Count(type => type == "Use"));
            Assert.True(game.WaitUntil(() => uses() == 2, 10), _server.Log);
            game.Dispose();
            string stored = Stored(game);
            Assert.Contains("\"Goods0\": 0", stored);
            Assert.Contains("\"Goods1\": 0", stored);
            Assert.Contains("\"AbnormalExit\": 1", stored);
        }
    }

    /// <summary>
    /// Job 38, driven directly: a rival that finds every fish caught waits for the next ones and
    /// shoots them.
    /// </summary>
    [Fact]
    public void ARivalWithNoFishLeftWaitsForTheNextOnes()
    {
        UnityEngine.Host.Reset();
        var fishs = new Dictionary<int, List<UnityEngine.Transform>> { { 5, new List<UnityEngine.Transform>() } };
        AIUser rival = new UnityEngine.GameObject("User2Level1").AddComponent<AIUser>();
        rival.Init(2, 0.1f, 0, 0);
        var shots = new List<AIAttackArgs>();
        rival.OnRequestAttack += shots.Add;
        rival.StartRepeatAttack(fishs);
        UnityEngine.Host.Wait(0.3f);
        Assert.Empty(shots);

        UnityEngine.GameObject fish = new UnityEngine.GameObject("Fish");
        fish.AddComponent<OfflineFish>().isUsed = true;
        fishs[5].Add(fish.transform);
        Assert.True(UnityEngine.Host.WaitUntil(() => shots.Count > 0, 2), "the rival does not shoot");
        Assert.Same(fish.transform, shots[0].AttackTarget);
    }

    /// <summary>
    /// Job 37, driven directly: a fish swims its route turned by the angle it was created with.
    /// </summary>
    [Fact]
    public void AFishRouteIsTurnedByTheGivenAngle()
    {
        UnityEngine.Host.Reset();
        FishRoutes routes = new UnityEngine.GameObject("Routes").AddComponent<FishRoutes>();
        UnityEngine.GameObject route = new UnityEngine.GameObject("1");
        route.AddComponent<SWS.PathManager>();
        route.transform.SetParent(routes.transform);
        routes.Init(new List<RouteItem> { new RouteItem { id = 1, r = new RouteRotation() } });
        Assert.Equal(90f, routes.GetPath(new XYZ(), new XYZ(), new XYZ(), 90, 1).transform.localEulerAngles.y, 2);
    }
}
