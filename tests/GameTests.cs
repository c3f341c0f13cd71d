using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Jobs 9, 12, 16 to 18, 20, 22, 23, 41 and 42: the online Game scene - a quick game, a room started
/// by its owner and the round its players share, firing, the guns, locking a fish, auto fishing,
/// looking around, AR and the control modes.
/// </summary>
[Collection("online")]
public class GameTests
{
    private readonly GameServer _server;

    public GameTests(GameServer server)
    {
        _server = server;
    }

    /// <summary>The text of a localisation key up to its first placeholder ("Room {0}" gives "Room ").</summary>
    internal static string Before(string key)
    {
        string text = Flows.Text(key);
        int at = text.IndexOf("{0}");
        return at < 0 ? text : text.Substring(0, at);
    }

    /// <summary>
    /// The screen point ("X Y") of a fish the server sent that is in view well inside the screen, as
    /// the player sees it (null when there is none).
    /// </summary>
    internal static string FishOnScreen(Game game)
    {
        dynamic fishs = game.Static("Fishs", "instance");
        foreach (dynamic fish in fishs.fishDictionary.Values)
        {
            dynamic p = fish.screenPos;
            if (fish.InView && !fish.IsAttack && fish.LifeValue > 0 && p.x > 200 && p.x < 1080 && p.y > 200 && p.y < 600)
            {
                return (int)p.x + " " + (int)p.y;
            }
        }
        return null;
    }

    /// <summary>
    /// With the lock on, lets the runs play until the condition holds, touching a fish on the screen
    /// whenever the lock of the first run searches for one (at first, and when its fish is caught or
    /// gone); false when the time is up.
    /// </summary>
    internal static bool LockedUntil(System.Func<bool> condition, float seconds, params Game[] games)
    {
        Game game = games[0];
        var look = System.Diagnostics.Stopwatch.StartNew();
        return Flows.WaitUntil(() =>
        {
            string fish;
            if (look.Elapsed.TotalSeconds > 0.5 && game.Screen().Contains("PanelLock/LockAnimator") && (fish = FishOnScreen(game)) != null)
            {
                Flows.Tap(game, fish);
                look.Restart();
            }
            return condition();
        }, seconds, games);
    }

    /// <summary>The bullets left that the player's info shows.</summary>
    internal static int BulletsLeft(Game game)
    {
        return int.Parse(Flows.TextAt(game, "UIGameSelfInfo/Bullet/txt_Bullet").Replace(",", ""));
    }

    /// <summary>The ids of the server's fish that swim in this run.</summary>
    private static List<int> FishIds(Game game)
    {
        dynamic fishs = game.Static("Fishs", "instance");
        var ids = new List<int>();
        foreach (dynamic fish in fishs.fishDictionary.Values)
        {
            if (!fish.IsAttack)
            {
                ids.Add((int)fish.FishId);
            }
        }
        ids.Sort();
        return ids;
    }

    /// <summary>The angle (degrees) of an active object's z rotation, e.g. a player's view mark on the map.</summary>
    private static int Turn(Game game, string path)
    {
        dynamic engine = game.Static("Fishs", "instance");
        System.Type type = ((object)engine).GetType().BaseType.Assembly.GetType("UnityEngine.GameObject");
        dynamic go = type.GetMethod("Find").Invoke(null, new object[] { path });
        return (int)System.Math.Round((float)go.transform.localEulerAngles.z) % 360;
    }

    [Fact]
    public void AQuickGameStartsAtOnceWithTheGuideAndTheControlModes()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            game.Do("click UILobby/Lobby/btn_SingleTraining");
            Assert.True(game.WaitForScreen(Before("tips1028"), 20), game.Tail);
            Assert.True(game.WaitForScreen("UIGameGuide/btn_Close", 30), game.Tail);
            // A quick game is a room of its own: no room number.
            Assert.DoesNotContain("UIGame/img_RoomID", game.Screen());

            // After the guide, two hands: only a touch on the cannon fires.
            game.Do("click UIGameGuide/btn_Close");
            string screen = game.Screen();
            Assert.Contains("UIGameOperaion/Modes/tgl_DoubleHanded  toggle=on", screen);
            Assert.Contains("UIClickCannon/Text", screen);
            game.Do("touch 640 500");
            game.Wait(0.5f);
            game.Do("release");
            Assert.DoesNotContain("Muzzle/FireEffect", game.Screen());
            game.Do("touch 640 69");
            Assert.True(game.WaitForScreen("gun1/Body/Muzzle/FireEffect", 2), game.Tail);
            game.Do("release");

            // One hand: the cannon hint goes, the drag hint stays.
            game.Do("toggle UIGameOperaion/Modes/tgl_Singlehanded on");
            screen = game.Screen();
            Assert.DoesNotContain("UIClickCannon/Text", screen);
            Assert.Contains("UIOperationTip/Text", screen);

            // The gyroscope: the turn-the-phone hint instead.
            game.Do("toggle UIGameOperaion/Modes/tgl_Auto on");
            screen = game.Screen();
            Assert.Contains("UIRoundPhone/img_Phone", screen);
            Assert.DoesNotContain("UIOperationTip/Text", screen);
        }
    }

    [Fact]
    public void ARShowsTheCameraWithTheGyroscopeAndTheFishShowTheirPricesHittersAndDeaths()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            // The quick game box, the 3D box in the middle of the lobby, starts a quick game too.
            Assert.True(game.WaitForScreen("UILobbyGuide/btn_Close", 10), game.Tail);
            game.Do("click UILobbyGuide/btn_Close");
            Flows.Tap(game, "640 360");
            Assert.True(game.WaitForScreen("UIGameGuide/btn_Close", 30), game.Tail);
            game.Do("click UIGameGuide/btn_Close");

            // A quick game is an AR room: the AR switch is there.
            game.Do("click ToggleAR");
            string screen = game.Screen();
            Assert.DoesNotContain("Env/Seabed", screen);
            Assert.Contains("360Tips/Tips", screen);
            Assert.Contains("UIGameOperaion/Modes/tgl_Auto  toggle=on", screen);
            Assert.True(game.WaitUntil(() => !game.Screen().Contains("360Tips/Tips"), 4));

            game.Do("click ToggleAR");
            screen = game.Screen();
            Assert.Contains("Env/Seabed", screen);
            Assert.Contains("UIGameOperaion/Modes/tgl_Singlehanded  toggle=on", screen);

            // The details switch shows the price over each fish in view.
            Assert.True(game.WaitUntil(() => FishOnScreen(game) != null, 30), game.Tail);
            Assert.DoesNotMatch("FishLifePrice\\(Clone\\)(\\[[0-9]+\\])?/Price", game.Screen());
            game.Do("click ToggleDetailed");
            Assert.Matches("FishLifePrice\\(Clone\\)(\\[[0-9]+\\])?/Price/Text  text=\"[0-9,]+\"", game.Screen());

            // Other players' hits show their heads over the fish; a fifth hitter while the four
            // heads are in use waits for one.
            dynamic fishs = game.Static("Fishs", "instance");
            foreach (dynamic fish in fishs.fishDictionary.Values)
            {
                if (fish.InView && !fish.IsAttack)
                {
                    for (int user = 20001; user <= 20005; user++)
                    {
                        fish.BeOtherHit(user);
                    }
                    break;
                }
            }
            Assert.Contains("AttackingPlayerHeads(Clone)/Head4/img_Head", game.Screen());

            // A push naming the death of a fish that is already gone (here the same death again)
            // still applies the rest: the fish it lets vanish goes. Each fish that dies plays a
            // death effect of its own.
            List<int> ids = FishIds(game);
            Assert.True(ids.Count > 1, game.Tail);
            Assembly code = ((object)fishs).GetType().Assembly;
            object handler = System.Activator.CreateInstance(code.GetType("Talberex.Controller.Handler.Do20303Handler"), true);
            dynamic push = System.Activator.CreateInstance(code.GetType("PBMessage.EVT"));
            push.param_20303 = (dynamic)System.Activator.CreateInstance(code.GetType("PBMessage.EVT+evt_20303"));
            push.param_20303.deathFishId.Add(ids[0]);
            handler.GetType().GetMethod("Execute").Invoke(handler, new object[] { push });
            push.param_20303.disaFishId.Add(ids[1]);
            handler.GetType().GetMethod("Execute").Invoke(handler, new object[] { push });
            Assert.DoesNotContain(ids[1], FishIds(game));
            Assert.Contains("FishDieEffects/Effect2", game.Screen());
        }
    }

    [Fact]
    public void LockingAFishFiresAtItAndEachHitCostsTheBulletsOfTheGun()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            Flows.StartQuickGame(game);

            // Gun 3: three bullets a hit.
            game.Do("click GunToggles/Gun3");
            Assert.Equal("3", Flows.TextAt(game, "GunInfo/Bullet/Text"));
            Assert.Equal("35", Flows.TextAt(game, "GunInfo/Hp/Text"));

            game.Do("click ToggleLock");
            string screen = game.Screen();
            Assert.Contains("PanelLock/Text  text=\"" + Flows.Text("Tapafishtolockit") + "\"", screen);
            Assert.DoesNotContain("UIGame/FirePoint", screen);

            int hits = Regex.Matches(_server.Log, "10301 -> 20301 stats 0").Count;
            Assert.True(LockedUntil(() => BulletsLeft(game) < 1000, 30, game), game.Tail);
            Assert.True(Regex.Matches(_server.Log, "10301 -> 20301 stats 0").Count > hits);
            Assert.Equal(0, (1000 - BulletsLeft(game)) % 3);

            game.Do("click ToggleLock");
            Assert.Contains("UIGame/FirePoint/GunPoint3", game.Screen());
        }
    }

    [Fact]
    public void AutoFishingFiresAtTheChosenKindsAndGivesWayToTheLockOnlyWhenAsked()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            Flows.StartQuickGame(game);

            game.Do("click ToggleAuto");
            game.Do("click PanelAuto/Image/Confirm");
            Assert.True(game.WaitForScreen(Flows.Text("tip5002"), 5), game.Tail);

            game.Do("click PanelAuto/Image/Toggle");
            Assert.Contains("Content/Fish22  toggle=on", game.Screen());
            game.Do("click PanelAuto/Image/Confirm");
            Assert.True(game.WaitUntil(() => BulletsLeft(game) < 1000, 30), game.Tail);

            // The lock while auto fishing asks first; confirming ends the auto fishing.
            game.Do("click ToggleLock");
            Assert.True(game.WaitForScreen(Flows.Text("tip5001"), 5), game.Tail);
            game.Do("click UITipsWithBtnConfirmCancel/Image/GameObject/Buttons/ButtonConfirm");
            string screen = game.Screen();
            Assert.Contains("ToggleAuto  toggle=off", screen);
            Assert.Contains("ToggleLock  toggle=off", screen);
            game.Wait(1);
            int left = BulletsLeft(game);
            game.Wait(2);
            Assert.Equal(left, BulletsLeft(game));
        }
    }

    [Fact]
    public void TheOwnerStartsARoomForBothPlayersWhoShareTheFishTheTimeTheCatchesAndTheViews()
    {
        using (var owner = new Game())
        using (var guest = new Game())
        {
            Flows.SignInAsGuest(owner);
            Flows.SignInAsGuest(guest);
            owner.Do("click UILobby/Lobby/btn_CreateRoom");
            Assert.True(owner.WaitForScreen("UIRoom/img_bg/img_RoomID/RoomId", 20), owner.Tail);
            string room = Regex.Match(Flows.TextAt(owner, "UIRoom/img_bg/img_RoomID/RoomId"), "[0-9]+").Value;
            owner.Do("toggle UIRoom/img_bg/RoomSet/AR/tgl_Close on");
            guest.Do("click UILobby/Lobby/btn_RoomNumber");
            guest.Do("type UIJoinRoom/Image/InputField " + room);
            guest.Do("click UIJoinRoom/Image/Button");
            string ownerName = Flows.TextAt(owner, "UIUserInfo/Nickname");
            Assert.True(Flows.WaitUntil(() => guest.Screen().Contains("Seat1/Info/img_Nickname_bg/Nickname  text=\"" + ownerName + "\""), 20, guest, owner), guest.Tail);

            // The start counts down on both room pages, which can no longer be left.
            owner.Do("click UIRoom/img_bg/btn_Controller/btn_Start");
            Assert.True(Flows.WaitUntil(() => guest.Screen().Contains(Before("tips20")), 10, guest, owner), guest.Tail);
            Assert.DoesNotContain("UIRoom/img_bg/btn_Close", guest.Screen());
            Assert.True(Flows.WaitUntil(() => owner.Screen().Contains("UIGame/tgl_Buttons") && guest.Screen().Contains("UIGame/tgl_Buttons"), 30, owner, guest), owner.Tail);
            foreach (Game game in new[] { owner, guest })
            {
                if (game.Screen().Contains("UIGameGuide/btn_Close"))
                {
                    game.Do("click UIGameGuide/btn_Close");
                }
                game.Do("toggle UIGameOperaion/Modes/tgl_Singlehanded on");
                string screen = game.Screen();
                Assert.Contains("UIGame/img_RoomID/RoomId  text=\"" + string.Format(Flows.Text("title8"), room) + "\"", screen);
                Assert.DoesNotContain("ToggleAR", screen);
                Assert.Contains("UIOthersInfoList/Infos/Info1/Wealth/txt_Wealth", screen);
            }

            // Both see the same fish and the time running down.
            Assert.True(Flows.WaitUntil(() => FishIds(owner).Count > 0 && FishIds(owner).SequenceEqual(FishIds(guest)), 10, owner, guest));
            string time = Flows.TextAt(guest, "UIGameTime/img_Time/txt_Time");
            Assert.True(Flows.WaitUntil(() => Flows.TextAt(guest, "UIGameTime/img_Time/txt_Time") != time, 3, owner, guest));

            // The owner catches fish: the guest sees the owner's coins.
            owner.Do("click ToggleLock");
            Assert.True(LockedUntil(() => Flows.TextAt(owner, "UIGameSelfInfo/Wealth/txt_Wealth") != "0", 40, owner, guest), owner.Tail);
            owner.Do("click ToggleLock");
            owner.Wait(1);
            string coins = Flows.TextAt(owner, "UIGameSelfInfo/Wealth/txt_Wealth").Replace(",", "");
            Assert.True(Flows.WaitUntil(() => Flows.TextAt(guest, "UIOthersInfoList/Infos/Info1/Wealth/txt_Wealth").Replace(",", "") == coins, 5, owner, guest), coins + "\n" + guest.Tail);

            // The owner looks right: the guest's map turns the owner's view mark (seat 1) the other way.
            for (int i = 0; i < 3; i++)
            {
                owner.Do("touch 640 360");
                owner.Do("drag 740 360");
                owner.Wait(0.2f);
                owner.Do("release");
                owner.Wait(0.2f);
            }
            dynamic view = owner.Static("SmaterView", "instance");
            int yaw = (int)(float)view.transform.localEulerAngles.y;
            Assert.InRange(yaw, 5, 25);
            Assert.True(Flows.WaitUntil(() => System.Math.Abs(Turn(guest, "GameView/UIMap/img_Map/Views/View1") - (360 - yaw)) <= 1, 5, owner, guest), guest.Tail);

            // The reset button turns the owner back to the seat's direction, for the guest too.
            owner.Do("click Canvas/btn_ResetAttitude");
            Assert.True(Flows.WaitUntil(() => Turn(guest, "GameView/UIMap/img_Map/Views/View1") == 0, 5, owner, guest), guest.Tail);
        }
    }
}

/// <summary>The game-server stand-in with rounds of 30 seconds and 10 bullets a round.</summary>
public sealed class ShortRoundServer : System.IDisposable
{
    public GameServer Server { get; } = new GameServer("time=30", "initBullet=10");

    public void Dispose()
    {
        Server.Dispose();
    }
}

/// <summary>
/// Jobs 17 and 19 to their end: running out of bullets, the settlement of a round, getting ready for
/// the next one, the end of the game (on a server of short rounds with few bullets), and the record
/// of a game of several rounds (job 29).
/// </summary>
public class GameRoundTests : IClassFixture<ShortRoundServer>
{
    private readonly GameServer _server;

    public GameRoundTests(ShortRoundServer fixture)
    {
        _server = fixture.Server;
    }

    private const string Settle = "UISettle/Image/";

    /// <summary>The settlement row of the player with that nickname ("UISettle/Image/SettleInfos/Player2/").</summary>
    private static string Row(Game game, string nickname)
    {
        Match row = Regex.Match(game.Screen(), "(UISettle/Image/SettleInfos/Player[1-4]/)img_Nickname_bg/Nickname  text=\"" + Regex.Escape(nickname) + "\"");
        Assert.True(row.Success, "no settlement row of " + nickname + ":\n" + game.Tail);
        return row.Groups[1].Value;
    }

    [Fact]
    public void ARoundEndsInASettlementAndTheNextStartsOnceAllAreReady()
    {
        using (var owner = new Game())
        using (var guest = new Game())
        {
            Flows.SignInAsGuest(owner);
            Flows.SignInAsGuest(guest);
            string ownerName = Flows.TextAt(owner, "UIUserInfo/Nickname");
            string guestName = Flows.TextAt(guest, "UIUserInfo/Nickname");
            owner.Do("click UILobby/Lobby/btn_CreateRoom");
            Assert.True(owner.WaitForScreen("UIRoom/img_bg/img_RoomID/RoomId", 20), owner.Tail);
            owner.Do("toggle UIRoom/img_bg/RoomSet/Round/3 on");
            string room = Regex.Match(Flows.TextAt(owner, "UIRoom/img_bg/img_RoomID/RoomId"), "[0-9]+").Value;
            guest.Do("click UILobby/Lobby/btn_RoomNumber");
            guest.Do("type UIJoinRoom/Image/InputField " + room);
            guest.Do("click UIJoinRoom/Image/Button");
            Assert.True(Flows.WaitUntil(() => owner.Screen().Contains("Seat2/Info/img_Nickname_bg/Nickname  text=\"" + guestName + "\""), 20, owner, guest), owner.Tail);
            owner.Do("click UIRoom/img_bg/btn_Controller/btn_Start");

            // The round ends: both see the settlement with both players and the countdown to the next round.
            Assert.True(Flows.WaitUntil(() => owner.Screen().Contains(Settle + "Button/Text  text=\"" + Flows.Text("Prepare") + "\"")
                && guest.Screen().Contains(Settle + "Button/Text"), 40, owner, guest), owner.Tail);
            Assert.True(Flows.WaitUntil(() => guest.Screen().Contains(GameTests.Before("tips3004")), 3, guest, owner), guest.Tail);
            Assert.Contains("UISettle/Tip/Text  text=\"" + Flows.Text("tips3001") + "\"", guest.Screen());
            Assert.StartsWith("-<color=#FF0000FF>0</color>/", Flows.TextAt(guest, Row(guest, ownerName) + "GameObject/Bullet/Text"));

            // No change of the control mode while the next round is counted down.
            guest.Do("toggle UIGameOperaion/Modes/tgl_Auto on");
            Assert.DoesNotContain("UIRoundPhone", guest.Screen());

            // The guest is ready: both see it.
            guest.Do("click " + Settle + "Button");
            Assert.True(Flows.WaitUntil(() => guest.Screen().Contains(Flows.Text("tips1021")), 5, guest, owner), guest.Tail);
            Assert.True(Flows.WaitUntil(() => owner.Screen().Contains(Row(owner, guestName) + "Status/1"), 5, owner, guest), owner.Tail);
            Assert.Contains(Row(owner, ownerName) + "Status/0", owner.Screen());

            // All are ready: the next round starts at once, in a room of its own.
            owner.Do("click " + Settle + "Button");
            Assert.True(Flows.WaitUntil(() => !owner.Screen().Contains("UISettle/Image") && !guest.Screen().Contains("UISettle/Image"), 5, owner, guest), owner.Tail);
            string next = Regex.Match(Flows.TextAt(owner, "UIGame/img_RoomID/RoomId"), "[0-9]+").Value;
            Assert.NotEqual(room, next);
            Assert.True(Flows.WaitUntil(() => _server.Log.Contains("round 2/3 starts"), 5, owner, guest));

            // Both leave: the last to leave ends the round, and his record of the game lists its
            // rounds newest first, the second with him alone, the first with both.
            foreach (Game player in new[] { owner, guest })
            {
                player.Do("click UIGame/tgl_Buttons");
                player.Do("click UIGame/Buttons/btn_Exit");
                player.Do("click UIExit/Exit/ExitConfirm");
                Assert.True(player.WaitForScreen("UILobby/Lobby/btn_CreateRoom", 20), player.Tail);
            }
            RecordTests.TouchRecordBox(guest);
            Assert.True(guest.WaitForScreen(RecordTests.Rows + "Record1", 10), guest.Tail);
            guest.Do("click " + RecordTests.Rows + "Record1");
            string detail = "UIRecordDetail/Image/Scroll View/Viewport/Content/";
            Assert.True(guest.WaitForScreen(detail + "Round1/GameNum  text=\"" + string.Format(Flows.Text("title5"), 2) + "\"", 5), guest.Tail);
            string record = guest.Screen();
            Assert.Contains(detail + "Round1/Info/Player1/Nickname  text=\"" + guestName + "\"", record);
            Assert.DoesNotContain(detail + "Round1/Info/Player2/Nickname", record);
            Assert.Contains(detail + "Round2/GameNum  text=\"" + string.Format(Flows.Text("title5"), 1) + "\"", record);
            Assert.Contains(detail + "Round2/Info/Player2/Nickname", record);
        }
    }

    [Fact]
    public void TheGunStopsWithoutBulletsAndTheLastRoundEndsTheGame()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            Flows.StartQuickGame(game);

            // Auto fishing spends the 10 bullets; the server refuses the next hit, which ends auto fishing with a tip.
            game.Do("click ToggleAuto");
            game.Do("click PanelAuto/Image/Toggle");
            game.Do("click PanelAuto/Image/Confirm");
            Assert.True(game.WaitForScreen("ToggleAuto  toggle=off", 25), game.Tail);
            Assert.Equal(0, GameTests.BulletsLeft(game));
            string screen = game.Screen();
            Assert.True(screen.Contains(Flows.Text("Insufficientbullets")) || screen.Contains(Flows.Text("tips1006")), game.Tail);

            // Holding the screen now only tells so; no shot reaches the server.
            game.Wait(3.5f);
            int shots = Regex.Matches(_server.Log, " 10301 ").Count;
            game.Do("touch 640 360");
            Assert.True(game.WaitForScreen(Flows.Text("Insufficientbullets"), 2), game.Tail);
            game.Do("release");
            Assert.Equal(shots, Regex.Matches(_server.Log, " 10301 ").Count);

            // The only round ends: the game is over, and Return leads back to the lobby.
            Assert.True(game.WaitForScreen("UISettle/Tip/Text  text=\"" + Flows.Text("tips3002") + "\"", 35), game.Tail);
            Assert.Equal(Flows.Text("Return"), Flows.TextAt(game, Settle + "Button/Text"));
            Assert.StartsWith("-<color=#FF0000FF>10</color>/", Flows.TextAt(game, Settle + "SettleInfos/Player1/GameObject/Bullet/Text"));
            game.Do("click " + Settle + "Button");
            Assert.True(game.WaitForScreen("UILobby/Lobby/btn_CreateRoom", 20), game.Tail);
        }
    }
}
