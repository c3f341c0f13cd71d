/*
 * Drives running game instances through the settings, language, sound, help, agreement and
 * lobby-guide behaviour, and checks both the screen dump and live engine objects. Two private
 * helpers read what the screen cannot show: Sound reaches the engine assembly by reflection to
 * find an AudioSource by its clip name, and Text reads expected wording straight from the
 * localisation table, so assertions follow the data instead of fixed strings. The restart tests
 * run two Game instances one after the other, passing the first one's Data directory to the second
 * so that it starts from what the first saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Xunit;

/// <summary>
/// Jobs 32 to 35: the settings page (music and sound switches and volumes, vibration, quality)
/// kept through a restart, the language, the scene music and the sounds, the help pages, the
/// user agreement and the lobby guide.
/// </summary>
[Collection("online")]
public class SettingsTests
{
    /// <summary>
    /// Path of the cloned rows in the language list; a bracketed index such as [3] is appended to
    /// reach one row, so the tests depend on the list's order.
    /// </summary>
    private const string Languages = "UISet/LanguageList/Scroll View/Viewport/Content/langageItem(Clone)";

    /// <summary>The game's sound source whose clip is the named one (null when none has it).</summary>
    private static dynamic Sound(Game game, string clip)
    {
        // The engine assembly is found through the LanguageMgr singleton's base type, which lives
        // there, so UnityEngine types can be reached by name without a compile-time reference.
        Assembly engine = game.Static("LanguageMgr", "instance").GetType().BaseType.Assembly;
        // GameObject.Find is invoked by reflection on each call, so a holder replaced by a scene
        // change is found again.
        dynamic root = engine.GetType("UnityEngine.GameObject").GetMethod("Find").Invoke(null, new object[] { "AudioSourceRoot" });
        foreach (dynamic source in root.GetComponents(engine.GetType("UnityEngine.AudioSource")))
        {
            // Sources with no clip are skipped; the first source whose clip name matches is
            // returned, so if two sources share a clip only the earlier one is seen.
            if (source.clip != null && source.clip.name == clip)
            {
                return source;
            }
        }
        // Returning null lets callers chain alternatives with ?? and assert that a clip is gone,
        // as the scenes test does with the lobby music.
        return null;
    }

    /// <summary>The text of a localisation key in one of the game's languages.</summary>
    private static string Text(string key, string language)
    {
        // The localisation table copied into the test output is read and parsed again on every
        // call.
        string path = Path.Combine(AppContext.BaseDirectory, "Resources", "3DFishingLocalization.json");
        // The row is picked by its Key field and the column by language name; First throws when no
        // row has the key, so a mistyped key fails the test instead of comparing against nothing.
        return JsonDocument.Parse(File.ReadAllText(path)).RootElement.GetProperty("Languages").EnumerateArray()
            .First(row => row.GetProperty("Key").GetString() == key).GetProperty(language).GetString();
    }

    [Fact]
    public void TheSoundSettingsActAtOnceAndAreKeptThroughARestart()
    {
        // Keeps the first instance's data directory for the second instance, which must read the
        // saved settings from it.
        string data;
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            Assert.True(Sound(game, "LobbyBgm").isPlaying);

            // A button clicks; the first opening with vibration on vibrates once as a test.
            game.Do("click UIUserInfo/ButtonSet");
            Assert.True(Sound(game, "Click").isPlaying);
            Assert.Equal(1, game.Static("UnityEngine.Handheld", "vibrateCount"));

            game.Do("toggle UISet/Set/BGM off");
            game.Do("slide UISet/Set/BGM/Slider 0.3");
            game.Do("toggle UISet/Set/SFX off");
            game.Do("slide UISet/Set/SFX/Slider 0.4");
            game.Do("toggle UISet/Set/Shock/Off on");
            game.Do("toggle UISet/Set/Quality/Low on");
            Assert.False(Sound(game, "LobbyBgm").isPlaying);
            // The volumes are checked while music and sound are switched off, so muting must keep
            // each slider's value rather than zero it.
            Assert.Equal(0.3f, (float)Sound(game, "LobbyBgm").volume);
            Assert.Equal(0.4f, (float)Sound(game, "Click").volume);
            game.Do("click UISet/Set/ButtonClose");
            // With sound effects off, the close button's click leaves the Click source silent.
            Assert.False(Sound(game, "Click").isPlaying);
            // After the Low quality toggle, AppSettingInfo.QualityFlag is expected to be 2.
            Assert.Equal(2, game.Static("AppSettingInfo", "QualityFlag"));
            data = game.Data;
        }

        // A second Game on the first one's data directory is the restart; nothing is set in it, so
        // every setting checked below must come from what was saved.
        using (var game = new Game(data))
        {
            // Music is already off in the offline lobby, before sign-in, so the saved switch is
            // applied at start.
            Assert.True(game.WaitForScreen("UIOfflineMode/btn_Sign", 60), game.Tail);
            Assert.False(Sound(game, "LobbyBgm").isPlaying);
            Flows.SignInAsGuest(game);
            game.Do("click UIUserInfo/ButtonSet");
            string screen = game.Screen();
            Assert.Contains("UISet/Set/BGM  toggle=off", screen);
            Assert.Contains("UISet/Set/BGM/Slider  slider=0.3", screen);
            Assert.Contains("UISet/Set/SFX  toggle=off", screen);
            Assert.Contains("UISet/Set/SFX/Slider  slider=0.4", screen);
            Assert.Contains("UISet/Set/Shock/Off  toggle=on", screen);
            Assert.Contains("UISet/Set/Quality/Low  toggle=on", screen);
            // The counter starts again in the new process; 0 after opening the page shows the
            // saved vibration-off setting holds back the test vibration.
            Assert.Equal(0, game.Static("UnityEngine.Handheld", "vibrateCount"));
            Assert.Equal(0.3f, (float)Sound(game, "LobbyBgm").volume);
            // The lobby guide is shown on the first entry only.
            Assert.DoesNotContain("UILobbyGuide/btn_Close", screen);
        }
    }

    [Fact]
    public void TheChosenLanguageChangesTheTextsShownAndIsKeptThroughARestart()
    {
        string data;
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            game.Do("click UIUserInfo/ButtonSet");
            game.Do("click UISet/Set/btn_Gratitude");
            // The Gratitude page is opened before the language changes so the test can see an open
            // page take the new language in place.
            Assert.True(game.WaitForScreen("UIGratitude/Image/Text  text=\"" + Flows.Text("Gratitudetext") + "\"", 5), game.Tail);

            // The list names each language in the language shown; the third is Traditional Chinese.
            game.Do("click UISet/Set/Language/Button");
            // The labels are read from the English column because English is still shown at this
            // point.
            Assert.Contains(Languages + "[3]/Text  text=\"" + Text("ChineseTraditional", "English") + "\"", game.Screen());
            game.Do("click " + Languages + "[3]");
            // Picking a language closes the settings page.
            Assert.DoesNotContain("UISet/Set/ButtonClose", game.Screen());
            Assert.Equal(Text("Gratitudetext", "ChineseTraditional"), Flows.TextAt(game, "UIGratitude/Image/Text"));

            game.Do("click UIGratitude/Image/ButtonClose");
            game.Do("click UIUserInfo/ButtonSet");
            game.Do("click UISet/Set/Language/Button");
            // After the switch the labels are in Traditional Chinese, so the second row's label is
            // read from that column.
            Assert.Contains(Languages + "[2]/Text  text=\"" + Text("ChineseSimplified", "ChineseTraditional") + "\"", game.Screen());
            game.Do("click " + Languages + "[2]");

            // Signed out, the lobby speaks the chosen language too.
            game.Do("click UIUserInfo/btn_Back");
            // Signing out loads the offline lobby again; its sign-in button must already use
            // Simplified Chinese.
            Assert.True(game.WaitForScreen("UIOfflineMode/btn_Sign/Text  text=\"" + Text("Signin", "ChineseSimplified") + "\"", 30), game.Tail);
            // Every key that the pages asked for is in the table.
            Assert.DoesNotContain("缺少了", game.Log);
            data = game.Data;
        }

        using (var game = new Game(data))
        {
            // Nothing is chosen in this instance, so Simplified Chinese on its first screen can
            // come only from the saved language.
            Assert.True(game.WaitForScreen("UIOfflineMode/btn_Sign/Text  text=\"" + Text("Signin", "ChineseSimplified") + "\"", 60), game.Tail);
        }
    }

    [Fact]
    public void TheScenesPlayTheirMusicAndARoundItsSounds()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            Assert.True(Sound(game, "LobbyBgm").isPlaying);
            Assert.NotNull(Sound(game, "Click"));

            Flows.StartQuickGame(game);
            // Either game music clip is accepted.
            dynamic music = Sound(game, "GameBGM1") ?? Sound(game, "GameBGM2");
            Assert.True(music.isPlaying);
            // The lobby music source is gone, not merely stopped, once the game scene is up.
            Assert.Null(Sound(game, "LobbyBgm"));

            game.Do("toggle GunToggles/Gun2 on");
            Assert.True(Sound(game, "ChangeGun").isPlaying);

            // A fish that is hit cries out with one of the voices of the language (English).
            string[] english = { "0-a", "1-ohNO", "4-Hen", "8-Fish4", "9-Fish5" };
            string[] chinese = { "2-ShuiBuYaoA", "3-zheBuShiZhenDeBa", "5-qifuwo", "6-taoyan", "7-Fish2" };
            game.Do("touch 640 360");
            // The touch is held, firing, until some English voice plays, polled for up to 20 s.
            Assert.True(game.WaitUntil(() => english.Any(clip => Sound(game, clip).isPlaying), 20), game.Tail);
            game.Do("release");
            // At that moment none of the other language's voices may be playing.
            Assert.DoesNotContain(chinese, clip => (bool)Sound(game, clip).isPlaying);
        }
    }

    [Fact]
    public void TheAgreementTheLobbyGuideAndTheHelpTabs()
    {
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            game.Do("click UIOfflineMode/btn_Sign");
            game.Do("click UISign/GameObject/UserProtocol");
            // The page must show the English agreement file exactly, as read from the test
            // output's Resources folder.
            string agreement = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Language", "UserProtocol", "English.txt"));
            Assert.Equal(agreement, Flows.TextAt(game, "UIUserProtocol/Image/Scroll View/Viewport/Content"));
            game.Do("click UIUserProtocol/Image/OK");
            Assert.DoesNotContain("UIUserProtocol/Image", game.Screen());

            // On the first entry the lobby guide shows two pictures, a tap each.
            game.Do("toggle UISign/GameObject/Toggle on");
            game.Do("click UISign/Guest");
            // The picture named with (1) is shown first.
            Assert.True(game.WaitForScreen("UILobbyGuide/img_Guide/img_Guide (1)", 40), game.Tail);
            Flows.Tap(game, "1200 100");
            string screen = game.Screen();
            // The trailing newline matches the bare img_Guide line only, not img_Guide (1) or a
            // child path.
            Assert.Contains("UILobbyGuide/img_Guide/img_Guide\n", screen);
            Assert.DoesNotContain("img_Guide (1)", screen);
            Flows.Tap(game, "1200 100");
            Assert.DoesNotContain("UILobbyGuide/btn_Close", game.Screen());

            // Help opens on its first tab; a tab shows its page alone; the last tab is kept.
            game.Do("click UIUserInfo/ButtonHelp");
            // The leading slash and trailing newline match only the intro page's own line in the
            // screen dump.
            Assert.Contains("/UISceneIntroduced\n", game.Screen());
            game.Do("toggle UIHelp/Image/Buttons/tgl_GameRule on");
            Assert.True(game.WaitForScreen("UIGameRule/Text  text=\"" + Flows.Text("Gamerulestext") + "\"", 5), game.Tail);
            Assert.DoesNotContain("/UISceneIntroduced\n", game.Screen());
            game.Do("toggle UIHelp/Image/Buttons/tgl_GunProperties on");
            Assert.True(game.WaitForScreen("UIGunProperties/Text  text=\"" + Flows.Text("Gunpropertiestext") + "\"", 5), game.Tail);
            Assert.DoesNotContain("UIGameRule/Text", game.Screen());
            game.Do("click UIHelp/Image/ButtonClose");
            Assert.DoesNotContain("UIGunProperties/Text", game.Screen());
            game.Do("click UIUserInfo/ButtonHelp");
            // Reopened, help shows the gun properties page again, so the last chosen tab outlives
            // closing the page.
            Assert.Contains("UIGunProperties/Text", game.Screen());
        }
    }
}
