using System;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Job 29: the game records that the lobby's record box opens (the server keeps a game for each
/// player who played a round of it), their paging, and the detail of a game.
/// </summary>
[Collection("online")]
public class RecordTests
{
    internal const string Rows = "UIRecord/Image/Scroll View/Viewport/Content/";
    private const string Detail = "UIRecordDetail/Image/Scroll View/Viewport/Content/Round1/";

    private readonly GameServer _server;

    public RecordTests(GameServer server)
    {
        _server = server;
    }

    /// <summary>
    /// A touch on the record box, the 3D box left of the lobby's centre, once the camera has come
    /// down to the lobby after signing in (the logo closes then).
    /// </summary>
    internal static void TouchRecordBox(Game game)
    {
        Assert.True(game.WaitUntil(() => !game.Screen().Contains("UILogo/img_Logo"), 10), game.Tail);
        Flows.Tap(game, "320 360");
    }

    /// <summary>Drags the record list to a height: above 1 is past its top, below 0 past its bottom.</summary>
    private static void Scroll(Game game, float y)
    {
        Assembly engine = game.Static("LanguageMgr", "instance").GetType().BaseType.Assembly;
        using (AssemblyLoadContext.GetLoadContext(engine).EnterContextualReflection())
        {
            object view = engine.GetType("UnityEngine.GameObject").GetMethod("Find").Invoke(null, new object[] { "UIRecord/Image/Scroll View" });
            dynamic scroll = ((dynamic)view).GetComponent(engine.GetType("UnityEngine.UI.ScrollRect"));
            scroll.normalizedPosition = (dynamic)Activator.CreateInstance(engine.GetType("UnityEngine.Vector2"), 0f, y);
        }
    }

    private int RecordRequests
    {
        get { return Regex.Matches(_server.Log, "http user/record").Count; }
    }

    [Fact]
    public void ARoundPlayedIsListedWithItsResultAndDetail()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            Assert.True(game.WaitForScreen("UILobbyGuide/btn_Close", 10), game.Tail);
            game.Do("click UILobbyGuide/btn_Close");

            // A new player has no records: a tip, and no rows.
            TouchRecordBox(game);
            Assert.True(game.WaitForScreen(Flows.Text("tips1004"), 10), game.Tail);
            Assert.DoesNotContain(Rows + "Record1", game.Screen());
            game.Do("click UIRecord/Image/ButtonClose");

            // A quick game: a few shots, then the player leaves the round, which ends it.
            Flows.StartQuickGame(game);
            game.Do("touch 640 360");
            game.Wait(2);
            game.Do("release");
            game.Wait(1);
            string wealth = Flows.TextAt(game, "UIGameSelfInfo/Wealth/txt_Wealth");
            game.Do("click UIGame/tgl_Buttons");
            game.Do("click UIGame/Buttons/btn_Exit");
            game.Do("click UIExit/Exit/ExitConfirm");
            Assert.True(game.WaitForScreen("UILobby/Lobby/btn_SingleTraining", 20), game.Tail);

            TouchRecordBox(game);
            Assert.True(game.WaitForScreen(Rows + "Record1/Wealth/Text  text=\"" + wealth + "\"", 10), game.Tail);
            string screen = game.Screen();
            Assert.Contains(Rows + "Record1/Ranking/1  toggle=on", screen);
            Assert.DoesNotContain(Rows + "Record2", screen);

            // One page only: dragging past its top or its bottom loads nothing.
            int requests = RecordRequests;
            Scroll(game, 1.2f);
            Scroll(game, -0.2f);
            game.Wait(1);
            Assert.Equal(requests, RecordRequests);

            // The game's detail: its one round with the player's result.
            string nickname = Flows.TextAt(game, "UIUserInfo/Nickname");
            game.Do("click " + Rows + "Record1");
            Assert.True(game.WaitForScreen(Detail + "GameNum  text=\"" + string.Format(Flows.Text("title5"), 1) + "\"", 5), game.Tail);
            Assert.Equal(nickname, Flows.TextAt(game, Detail + "Info/Player1/Nickname"));
            Assert.Equal(wealth, Flows.TextAt(game, Detail + "Info/Player1/GameObject/Wealth/Text"));
            Assert.DoesNotContain(Detail + "Info/Player2/Nickname", game.Screen());
        }
    }
}
