using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Steps that many tests take on the way to what they check, done as a user does them.
/// </summary>
public static class Flows
{
    /// <summary>The English text of a localisation key, as the game shows it.</summary>
    public static string Text(string key)
    {
        string path = Path.Combine(System.AppContext.BaseDirectory, "Resources", "3DFishingLocalization.json");
        foreach (JsonElement row in JsonDocument.Parse(File.ReadAllText(path)).RootElement.GetProperty("Languages").EnumerateArray())
        {
            if (row.GetProperty("Key").GetString() == key)
            {
                return row.GetProperty("English").GetString();
            }
        }
        throw new Xunit.Sdk.XunitException("no localisation key " + key);
    }

    /// <summary>From the start to the lobby of a player who has not signed in (the rename page closed).</summary>
    public static void ToOfflineLobby(Game game)
    {
        Assert.True(game.WaitForScreen("UIOfflineMode/btn_Sign", 60), "no offline lobby:\n" + game.Tail);
        if (game.Screen().Contains("UIRename/img_bg/btn_Comfire"))
        {
            game.Do("click UIRename/img_bg/btn_Comfire");
        }
    }

    /// <summary>Signs in as a guest from the offline lobby and waits for the online lobby.</summary>
    public static void SignInAsGuest(Game game)
    {
        ToOfflineLobby(game);
        game.Do("click UIOfflineMode/btn_Sign");
        game.Do("toggle UISign/GameObject/Toggle on");
        game.Do("click UISign/Guest");
        Assert.True(game.WaitForScreen("UIUserInfo/img_UserID/Userid", 40), "no online lobby:\n" + game.Tail);
    }

    /// <summary>
    /// From the online lobby into a quick game (one player, one round), the game guide closed and
    /// the one-hand mode on: holding the screen fires at the middle of the sight.
    /// </summary>
    public static void StartQuickGame(Game game)
    {
        game.Do("click UILobby/Lobby/btn_SingleTraining");
        Assert.True(game.WaitForScreen("UIGame/tgl_Buttons", 30), "no quick game:\n" + game.Tail);
        if (game.Screen().Contains("UIGameGuide/btn_Close"))
        {
            game.Do("click UIGameGuide/btn_Close");
        }
        game.Do("toggle UIGameOperaion/Modes/tgl_Singlehanded on");
    }

    /// <summary>Shows a page with its data, as the game's handlers and commands do (FlappyUIPage.ShowPage).</summary>
    public static void ShowPage(Game game, string page, object data)
    {
        Assembly code = game.Static("LanguageMgr", "instance").GetType().Assembly;
        using (AssemblyLoadContext.GetLoadContext(code).EnterContextualReflection())
        {
            code.GetType("Flappy.UI.FlappyUIPage").GetMethods().First(m => m.Name == "ShowPage" && m.GetParameters().Length == 1)
                .MakeGenericMethod(code.GetType(page)).Invoke(null, new[] { data });
        }
    }

    /// <summary>A short tap at a screen point ("X Y"): touched for a tenth of a second, then let go.</summary>
    public static void Tap(Game game, string point)
    {
        game.Do("touch " + point);
        game.Wait(0.1f);
        game.Do("release");
    }

    /// <summary>Lets several runs play side by side until the condition holds; false when the time is up.</summary>
    public static bool WaitUntil(Func<bool> condition, float seconds, params Game[] games)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed.TotalSeconds > seconds)
            {
                return false;
            }
            foreach (Game game in games)
            {
                game.Wait(0.05f);
            }
        }
        return true;
    }

    /// <summary>The text that the screen shows on the object at that path (empty when none).</summary>
    public static string TextAt(Game game, string path)
    {
        Match match = Regex.Match(game.Screen(), Regex.Escape(path) + "  text=\"([^\"]*)\"");
        return match.Success ? match.Groups[1].Value : "";
    }
}
