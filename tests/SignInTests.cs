/*
 * Exercises sign-in and the connection against the shared GameServer fixture, checking each step
 * both on the game's screen dump and in the server log, whose lines show socket connections, HTTP
 * calls and reports. Account tests make a random name per run so accounts from earlier runs do not
 * collide, and reuse that name in a second Game instance to sign in again. Some steps call game
 * objects directly through Static or dynamic to feed in what an SDK would deliver, and one test
 * passes a byte frame straight to PackageBuffer with no game at all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Flappy.Platform.Service.Net.Package;
using Xunit;

/// <summary>
/// Jobs 3 to 7: signing in as a guest or with an account, the sign-in services the code names,
/// the online lobby, signing out and quitting.
/// </summary>
[Collection("online")]
public class SignInTests
{
    /// <summary>
    /// The fixture server given by the online collection; its Log and WaitForLog show what each
    /// game instance sent.
    /// </summary>
    private readonly GameServer _server;

    public SignInTests(GameServer server)
    {
        _server = server;
    }

    [Fact]
    public void GuestSignInNeedsTheAgreementThenOpensTheOnlineLobby()
    {
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            game.Do("click UIOfflineMode/btn_Sign");
            game.Do("toggle UISign/GameObject/Toggle off");
            game.Do("click UISign/Guest");
            // With the agreement box cleared, a guest sign-in is refused with the agreement tip.
            Assert.True(game.WaitForScreen(Flows.Text("Pleasereadandagreetotheagreement"), 5));

            game.Do("toggle UISign/GameObject/Toggle on");
            game.Do("click UISign/Guest");
            Assert.True(game.WaitForScreen("UILobby/Lobby/btn_CreateRoom", 40), game.Tail);

            // The user id is read from the live AppPlayerData.uinfo object by reflection, so the
            // asserts compare against what the game actually holds.
            string userid = game.Static("AppPlayerData", "uinfo").GetType().GetProperty("Userid").GetValue(game.Static("AppPlayerData", "uinfo")).ToString();
            string screen = game.Screen();
            Assert.Contains("UIUserInfo/img_UserID/Userid  text=\"" + userid + "\"", screen);
            Assert.DoesNotContain("UISign/Guest", screen);
            // The server names a socket by u followed by the user id, which ties this lobby to an
            // open connection for the same user.
            Assert.True(game.WaitUntil(() => _server.Log.Contains("u" + userid + " ws connected"), 5));
        }
    }

    [Fact]
    public void AccountSignInChecksThePasswordAndKeepsTheNames()
    {
        // Six hex characters of a new GUID give a fresh account name on each run.
        string name = "diver" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            game.Do("click UIOfflineMode/btn_Login");
            Assert.True(game.WaitForScreen("UILogin/img_bg/btn_Comfirm", 20), game.Tail);
            game.Do("click UILogin/img_bg/btn_Comfirm");
            Assert.True(game.WaitForScreen(Flows.Text("Theaccountorpasswordcannotbeempty"), 5), game.Tail);

            game.Do("type UILogin/img_bg/InputFieldNickname " + name);
            game.Do("type UILogin/img_bg/InputFieldPassword secret1");
            game.Do("click UILogin/img_bg/btn_Comfirm");
            // The new name signs in and reaches the lobby, so the second block can test a wrong
            // password against this account.
            Assert.True(game.WaitForScreen("UIUserInfo/Nickname", 40), game.Tail);
        }
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            game.Do("click UIOfflineMode/btn_Login");
            Assert.True(game.WaitForScreen("UILogin/img_bg/btn_Comfirm", 20), game.Tail);
            game.Do("type UILogin/img_bg/InputFieldNickname " + name);
            game.Do("type UILogin/img_bg/InputFieldPassword wrong");
            // The eye toggle shows the password in plain text.
            game.Do("toggle UILogin/img_bg/InputFieldPassword/Toggle on");
            // The dump shows input="wrong" only once the toggle reveals the password.
            Assert.Contains("input=\"wrong\"", game.Screen());
            game.Do("click UILogin/img_bg/btn_Comfirm");
            Assert.True(game.WaitForScreen(Flows.Text("Wrongaccountorpassword"), 20), game.Tail);
            // PlayerPrefs.json keeps the typed name under Username0; commas are removed so the
            // match holds whether or not that entry ends the JSON object.
            Assert.Contains("\"Username0\": \"" + name + "\"", File.ReadAllText(Path.Combine(game.Data, "PlayerPrefs.json")).Replace(",", ""));
        }
    }

    [Fact]
    public void FacebookGoesToTheSdkWeChatAnswersAndSigningOutAndQuittingAreReported()
    {
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            game.Do("click UIOfflineMode/btn_Sign");
            game.Do("toggle UISign/GameObject/Toggle on");
            // The log length before the click is passed to WaitForLog, so only lines written after
            // it can satisfy the wait.
            int from = game.Log.Length;
            game.Do("click UISign/FaceBook");
            Assert.True(game.WaitForLog("FbLogin", 5, from));

            game.Do("click UISign/Guest");
            Assert.True(game.WaitForScreen("UIUserInfo/btn_Back", 40), game.Tail);

            // What the WeChat SDK would hand over: an unbind goes to its own endpoint, and a
            // refused WeChat sign-in closes the loading page it opened.
            dynamic user = game.Static("User", "instance");
            // User.instance is called directly with what the WeChat SDK would deliver.
            user.StartWeixinUnbind();
            Assert.True(game.WaitForScreen(Flows.Text("tips1016"), 5), game.Tail);
            // An invented code makes the server answer weixinLogin with a status, and the test
            // waits for that answer in the server log.
            user.StartWeixinLogin("not-a-code");
            Assert.True(_server.WaitForLog("http user/weixinLogin -> status", 5), _server.Log);
            Assert.True(game.WaitUntil(() => !game.Screen().Contains("UILoading/img_Loading"), 5), game.Tail);
            game.Do("click UIUserInfo/btn_Back");
            Assert.True(game.WaitForScreen("UIOfflineMode/btn_Sign", 30), game.Tail);
            Assert.False((bool)game.Static("AppPlayerData", "HasLogin"));
            Assert.True(game.WaitUntil(() => _server.Log.Contains("quitLogin"), 5));

            // Quitting from the exit page reports the logout and the stop to the stats server.
            string device = File.ReadAllText(Path.Combine(game.Data, "device-id.txt")).Trim();
            game.Do("click UIOfflineMode/btn_Exit");
            game.Do("click UIExit/Exit/ExitConfirm");
            // Host.HasQuit shows the exit confirm asked the engine to quit.
            Assert.True(game.WaitUntil(() => (bool)game.Static("UnityEngine.Host", "HasQuit"), 5));
            // AppStop is awaited first; Logout must already be in the log by then.
            Assert.True(_server.WaitForLog("devNo " + device + " logs AppStop", 10), _server.Log);
            Assert.Contains("devNo " + device + " logs Logout", _server.Log);
        }
    }

    [Fact]
    public void AFramedPackageLongerThan32KBIsReadWhole()
    {
        // 40000 bytes is more than 32767, the largest signed 16-bit value, but fits the unsigned
        // 16-bit length written at the start of the frame.
        byte[] frame = new byte[40000];
        BitConverter.GetBytes((ushort)frame.Length).CopyTo(frame, 0);
        frame[2] = 7;
        // The whole 40000-byte frame is a single package: 2 length bytes plus a 39998-byte body
        // whose first byte is the 7 set at index 2, so the length counts its own two bytes.
        List<byte[]> packages = new PackageBuffer().ReceiveAndParsePackages(frame);
        Assert.Single(packages);
        Assert.Equal(39998, packages[0].Length);
        Assert.Equal(7, packages[0][0]);
    }

    [Fact]
    public void TheHeartbeatKeepsTheConnectionUntilTheAccountIsUsedElsewhere()
    {
        string name = "reef" + System.Guid.NewGuid().ToString("N").Substring(0, 6);
        using (var first = new Game())
        using (var second = new Game())
        {
            // Both instances sign in with the same name and password; the first one waits 25 s
            // before the second signs in.
            foreach (Game game in new[] { first, second })
            {
                Flows.ToOfflineLobby(game);
                game.Do("click UIOfflineMode/btn_Login");
                Assert.True(game.WaitForScreen("UILogin/img_bg/btn_Comfirm", 20), game.Tail);
                game.Do("type UILogin/img_bg/InputFieldNickname " + name);
                game.Do("type UILogin/img_bg/InputFieldPassword secret1");
                game.Do("click UILogin/img_bg/btn_Comfirm");
                Assert.True(game.WaitForScreen("UIUserInfo/Nickname", 40), game.Tail);
                if (game == first)
                {
                    // Longer than the 21 s after which a silent connection counts as lost.
                    first.Wait(25);
                    // No network-instability tip appears, so the heartbeat kept the connection
                    // through that gap.
                    Assert.DoesNotContain(Flows.Text("networkinstability"), first.Screen());
                }
            }

            // The first run hears that the account signed in elsewhere and goes back to the offline lobby.
            Assert.True(Flows.WaitUntil(() => first.Log.Contains("OnDisconnectedCommand:2"), 10, first, second), first.Tail);
            Assert.True(first.WaitForScreen("UIOfflineMode/btn_Sign", 20), first.Tail);
            // The second instance stays in the lobby; only the earlier session is dropped.
            Assert.True(second.WaitForScreen("UIUserInfo/Nickname", 5));
        }
    }

    [Fact]
    public void ASilentServerCountsAsLostAndTheConnectionIsMadeAgain()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            // Pause(true) makes the server fall silent; finally resumes it even when an assert
            // fails, so later tests in the shared collection get a working server.
            _server.Pause(true);
            try
            {
                // Found out at the first check (every 5 s) after 21 s without a message.
                Assert.True(game.WaitForScreen(Flows.Text("networkinstability"), 35), game.Tail);
                Assert.True(game.WaitForScreen("UITipsKeyStayCountdown/img_bg/txt_Tip", 10), game.Tail);
                // When the countdown ends, the reconnect tip's dots go on counting up (its hiding
                // stops only its own loop).
                Assert.True(game.WaitForScreen(Flows.Text("Reconnectingtheserver") + "..", 25), game.Tail);
            }
            finally
            {
                _server.Pause(false);
            }
            // Once the server answers again the reconnect succeeds, and the lobby's nickname is
            // still on screen.
            Assert.True(game.WaitForScreen(Flows.Text("ReconnectSuc"), 20), game.Tail);
            Assert.Contains("UIUserInfo/Nickname", game.Screen());
        }
    }

    /// <summary>
    /// Job 43: the reconnect tip (dots after "Reconnecting to the server") runs its own loop on the
    /// shared coroutine host: shown again it keeps only the newest key, and hidden (each heartbeat
    /// answer closes it) it leaves the other tips' timers alone.
    /// </summary>
    [Fact]
    public void TheReconnectTipStopsOnlyItsOwnDots()
    {
        const string Tip = "UITipsKeyStay3Point/img_bg/txt_Tip";
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            // The reconnect tip is shown and replaced 0.5 s later by another key on the same page;
            // for 3.5 s the text must never go back to the reconnect wording, so the first loop no
            // longer writes its key.
            Flows.ShowPage(game, "UITipsKeyStay3Point", "Reconnectingtheserver");
            game.Wait(0.5f);
            Flows.ShowPage(game, "UITipsKeyStay3Point", "networkinstability");
            Assert.False(game.WaitUntil(() => Flows.TextAt(game, Tip).StartsWith(Flows.Text("Reconnectingtheserver")), 3.5f), game.Tail);
            Assert.StartsWith(Flows.Text("networkinstability"), Flows.TextAt(game, Tip));

            // Once signed in, heartbeat answers arrive, and one of them must hide the newly shown
            // reconnect tip within 5 s.
            Flows.SignInAsGuest(game);
            Flows.ShowPage(game, "UITipsKeyStay3Point", "Reconnectingtheserver");
            Assert.True(game.WaitUntil(() => !game.Screen().Contains(Tip), 5), game.Tail);
            game.Do("click UILobby/Lobby/btn_CreateRoom");
            Assert.True(game.WaitForScreen("UIRoom/img_bg/btn_Controller/btn_Start", 20), game.Tail);
            game.Do("click UIRoom/img_bg/btn_Controller/btn_Start");
            Assert.True(game.WaitForScreen(Flows.Text("Twoormorepeoplecanstartthegame"), 5), game.Tail);
            // The one-player room's start tip still goes away within 6 s, so hiding the reconnect
            // tip left that tip's timer running.
            Assert.True(game.WaitUntil(() => !game.Screen().Contains(Flows.Text("Twoormorepeoplecanstartthegame")), 6), game.Tail);
        }
    }
}
