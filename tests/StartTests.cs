using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;
using Xunit;

/// <summary>
/// Jobs 1, 2 and 31: the start from the logo to the lobby, with the models and settings loaded,
/// and the offline nickname.
/// </summary>
[Collection("online")]
public class StartTests
{
    [Fact]
    public void FirstStartFetchesTheServerDataAndOpensTheOfflineLobby()
    {
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            string log = game.Log;
            Assert.Contains("getIdleServer", log);
            Assert.Contains("AssetDownloadCompletedSignalCommand", log);
            // SubmarineModel starts with the default pearls of ConstantsConfig ([3] = 5).
            Assert.Contains("UIOfflineUserInfo/Pearl/Text  text=\"5\"", game.Screen());

            // The HTTP helpers post what they are given: the form, the body, the body with headers.
            dynamic tools = game.Static("TalberexTools", "instance");
            string host = (string)game.Static("AppPlayerData", "MyHost");
            byte[] body = Encoding.UTF8.GetBytes("{\"starttime\":\"42\"}");
            var answers = new List<string>();
            tools.HttpRequest(host + "/general/getRsaPublicKey", tools.GetWWWForm(), (Action<JsonData>)(j => answers.Add("form")));
            tools.HttpRequest(host + "/general/getTimestamp", body, (Action<JsonData>)(j => answers.Add("body " + j["starttime"])));
            tools.HttpRequest(host + "/general/getTimestamp", body, tools.GetHeaders(), (Action<JsonData>)(j => answers.Add("headers " + j["starttime"])));
            Assert.True(game.WaitUntil(() => answers.Count == 3, 10), game.Tail);
            answers.Sort();
            Assert.Equal(new[] { "body 42", "form", "headers 42" }, answers);
        }
    }

    [Fact]
    public void LaterStartsSkipTheServerAndKeepTheStoredSettings()
    {
        string data;
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            data = game.Data;
        }
        // A setting kept in PlayerPrefs (music off) is loaded by AppInit at the next start; a stored
        // language that is no SystemLanguage throws there, last, and the lobby opens in English.
        string prefs = Path.Combine(data, "PlayerPrefs.json");
        File.WriteAllText(prefs, File.ReadAllText(prefs).Replace("\"3DFishing_BGM\": 0", "\"3DFishing_BGM\": 1")
            .Replace("\"3DFishing_Languge\": \"English\"", "\"3DFishing_Languge\": \"Klingon\""));

        using (var game = new Game(data))
        {
            Assert.True(game.WaitForScreen("UIOfflineMode/btn_Sign/Text  text=\"" + Flows.Text("Signin") + "\"", 60), game.Tail);
            Assert.DoesNotContain("getIdleServer", game.Tail);
            Assert.Equal(1, game.Static("AppSettingInfo", "BgmFlag"));
            Assert.Matches("ArgumentException[^\n]*Klingon", game.Log);
        }
    }

    [Fact]
    public void NoNetworkAtTheFirstStartOffersRetry()
    {
        using (var game = new Game())
        {
            game.Do("network off");
            Assert.True(game.WaitForScreen(Flows.Text("ThenetworkisnotavailableClickoktotryagain"), 20));
            game.Do("network on");
            game.Do("click UITipsWithBtn/Image/GameObject/Buttons/ButtonConfirm");
            Flows.ToOfflineLobby(game);
        }
    }

    [Fact]
    public void TheNicknameChosenOnTheFirstVisitIsKept()
    {
        using (var game = new Game())
        {
            Assert.True(game.WaitForScreen("UIRename/img_bg/btn_Comfire", 60));
            game.Do("type UIRename/img_bg/InputField Nemo");
            game.Do("click UIRename/img_bg/btn_Comfire");
            Assert.True(game.WaitForScreen("UIOfflineUserInfo/Nickname  text=\"Nemo\"", 5), game.Screen());
            game.Dispose();
            Assert.Contains("\"Name\": \"Nemo\"", File.ReadAllText(Path.Combine(game.Data, "PlayerPrefs.json")));
        }
    }
}
