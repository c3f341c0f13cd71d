using Xunit;

/// <summary>
/// Jobs 26 to 28: the store with the server's recharge list and the first-purchase offer, a
/// purchase (the store answers unpaid; an approved one is refused by the server as unverified),
/// and adverts for a reward, online and offline, with their cooldown.
/// </summary>
[Collection("online")]
public class StoreTests
{
    private const string Rows = "UIStore/img_bg/RechargeControl/";

    private readonly GameServer _server;

    public StoreTests(GameServer server)
    {
        _server = server;
    }

    /// <summary>Opens the store from the pearls of the player bar and waits for its rows.</summary>
    private static void OpenStore(Game game)
    {
        game.Do("click UIUserInfo/Gold");
        Assert.True(game.WaitForScreen(Rows + "Recharge1/Text  text=\"" + string.Format(Flows.Text("pearls"), 120) + "\"", 20), game.Tail);
    }

    [Fact]
    public void TheStoreShowsTheServersListAndTheFirstPurchaseOffer()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            OpenStore(game);
            Assert.True(game.WaitUntil(() => _server.Log.Contains("buy/getRechargeList"), 5));

            // Each row shows the pearls and the price of the server's item in the server's order.
            Assert.Equal(string.Format(Flows.Text("yuan"), 6), Flows.TextAt(game, Rows + "Recharge1/Image/Text"));
            Assert.Equal(string.Format(Flows.Text("pearls"), 300), Flows.TextAt(game, Rows + "Recharge3/Text"));
            Assert.Equal(string.Format(Flows.Text("yuan"), 68), Flows.TextAt(game, Rows + "Recharge4/Image/Text"));

            // A player who has not bought yet is offered the first-purchase pack; it can be declined.
            Assert.Contains("UIFirstPay/Image/ButtonBuyFirst", game.Screen());
            game.Do("click UIFirstPay/Image/ButtonClose");
            game.Do("click UIStore/img_bg/btn_Close");
            string screen = game.Screen();
            Assert.DoesNotContain("UIFirstPay/Image", screen);
            Assert.DoesNotContain("UIStore/img_bg", screen);
        }
    }

    [Fact]
    public void APurchaseFailsUnpaidOrIsRefusedAsUnverifiedAndWeChatOrAlipayStartNone()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            string gold = Flows.TextAt(game, "UIUserInfo/Gold/Text");
            OpenStore(game);
            game.Do("click UIFirstPay/Image/ButtonBuyFirst");
            Assert.DoesNotContain("UIFirstPay/Image", game.Screen());
            int from = game.Log.Length;
            game.Do("click UIPayWay/Image/ButtonGoogle");
            Assert.True(game.WaitForLog("reasonPaymentDeclined", 5, from), game.Tail);
            Assert.DoesNotContain("UIPayWay/Image", game.Screen());

            // WeChat and Alipay start no purchase at all.
            from = game.Log.Length;
            game.Do("click " + Rows + "Recharge3");
            game.Do("click UIPayWay/Image/ButtonWeChat");
            game.Do("click " + Rows + "Recharge4");
            game.Do("click UIPayWay/Image/ButtonAlipay");
            game.Wait(1);
            Assert.Contains("RequestBuyCommand:3----WeChat", game.Log.Substring(from));
            Assert.Contains("RequestBuyCommand:4----Alipay", game.Log.Substring(from));
            Assert.DoesNotContain("reason", game.Log.Substring(from));
            Assert.DoesNotContain("googlePayComplete", _server.Log);

            // A purchase the store lets through is sent to the server, which cannot verify it:
            // the refusal is logged and nothing is credited.
            game.Do("click " + Rows + "Recharge2");
            object store = game.Static("UnityEngine.Purchasing.CodelessIAPStoreListener", "Instance");
            store.GetType().GetMethod("ApproveNextPurchase").Invoke(null, new object[]
            {
                "{\"json\":\"{\\\"orderId\\\":\\\"GPA.1\\\",\\\"productId\\\":\\\"2\\\"}\",\"signature\":\"c2lnbmF0dXJl\"}"
            });
            from = game.Log.Length;
            game.Do("click UIPayWay/Image/ButtonGoogle");
            Assert.True(game.WaitForLog("GooglePayComplete ID:2", 5, from), game.Tail);
            Assert.True(game.WaitUntil(() => _server.Log.Contains("buy/googlePayComplete -> status 1"), 10), _server.Log);
            Assert.True(game.WaitForLog("支付订单号错误", 5, from), game.Tail);
            game.Wait(1);
            Assert.DoesNotContain("PayCompletedCommand", game.Log.Substring(from));
            Assert.DoesNotContain("UIPayComplete/Image", game.Screen());
            Assert.Equal(gold, Flows.TextAt(game, "UIUserInfo/Gold/Text"));
        }
    }

    [Fact]
    public void AnAdvertOfflineGivesAPearlAndAStartedCooldownOutlastsARestart()
    {
        string data;
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            data = game.Data;
            game.Do("click UIOfflineLobbyInteraction/btn_ViewAD");
            Assert.True(game.WaitForScreen("UIDisplayADResult/bg/txt_Number  text=\"1\"", 10), game.Tail);
            Assert.DoesNotContain("UILoading/img_Loading", game.Screen());
            game.Do("click UIDisplayADResult/bg/btn_Confirm");

            // The button counts the cooldown down and takes no click until it ends.
            Assert.Matches("^00:[12][0-9]$", Flows.TextAt(game, "btn_ViewAD/txt_CountDown"));
            int from = game.Log.Length;
            game.Do("click UIOfflineLobbyInteraction/btn_ViewAD");
            game.Wait(1);
            Assert.DoesNotContain("Ads: showing", game.Log.Substring(from));
        }

        using (var game = new Game(data))
        {
            Flows.ToOfflineLobby(game);
            Assert.Matches("^00:[0-2][0-9]$", Flows.TextAt(game, "btn_ViewAD/txt_CountDown"));
        }
    }

    [Fact]
    public void WithoutANetworkNoAdvertStartsAndALostOneGivesNothing()
    {
        using (var game = new Game())
        {
            Flows.ToOfflineLobby(game);
            game.Do("network off");
            game.Do("click UIOfflineLobbyInteraction/btn_ViewAD");
            Assert.True(game.WaitForScreen(Flows.Text("Thenetworkisinvalid"), 5), game.Tail);
            Assert.Equal(Flows.Text("Watchanadvertisementforapearl"), Flows.TextAt(game, "btn_ViewAD/txt_CountDown"));

            // The network goes while the advert plays: it fails, and no pearl is given.
            game.Do("network on");
            game.Do("click UIOfflineLobbyInteraction/btn_ViewAD");
            game.Do("network off");
            Assert.True(game.WaitForScreen(Flows.Text("Broadcastadvertisingfails"), 10), game.Tail);
            Assert.Equal("5", Flows.TextAt(game, "UIOfflineUserInfo/Pearl/Text"));
            Assert.DoesNotContain("UILoading/img_Loading", game.Screen());
        }
    }

    [Fact]
    public void AnAdvertOnlineIsRewardedByTheServer()
    {
        using (var game = new Game())
        {
            Flows.SignInAsGuest(game);
            string userid = Flows.TextAt(game, "UIUserInfo/img_UserID/Userid");
            int gold = int.Parse(Flows.TextAt(game, "UIUserInfo/Gold/Text"));
            game.Do("click UIOfflineLobbyInteraction/btn_ViewAD");
            Assert.True(game.WaitForScreen("UIDisplayADResult/bg/txt_Number  text=\"1\"", 10), game.Tail);
            Assert.True(game.WaitUntil(() => Flows.TextAt(game, "UIUserInfo/Gold/Text") == (gold + 1).ToString(), 10), game.Tail);
            Assert.Contains("u" + userid + " 10401 -> 20401 stats 0", _server.Log);
        }
    }
}

/// <summary>
/// Job 26 when the server cannot be reached: the store says to sign in online (its own server,
/// which goes away).
/// </summary>
public class StoreWithoutServerTests
{
    [Fact]
    public void TheStoreAsksToSignInOnlineWhenTheServerCannotBeReached()
    {
        using (var game = new Game())
        {
            using (var server = new GameServer())
            {
                Flows.SignInAsGuest(game);
            }
            game.Do("click UIUserInfo/Gold");
            Assert.True(game.WaitForScreen(Flows.Text("Pleaselogontothegameonline"), 10), game.Tail);
            Assert.DoesNotContain("UIStore/img_bg", game.Screen());
        }
    }
}
