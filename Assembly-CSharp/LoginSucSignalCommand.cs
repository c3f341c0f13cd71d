/*
 * After a login succeeds, shows the loading page and opens the WebSocket connection through
 * WebSocketPoxy.Connect.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using UnityEngine;
using strange.extensions.command.impl;
using Stats;

public class LoginSucSignalCommand : Command
{
    [Inject]
    public IStatsSDK StatsSDK { get; set; }
    [Inject]
    public LobbyModel LobbyModel { get; set; }
    [Inject]
    public WebSocketPoxy WebSocketHandlerMgr { get; set; }

    public override void Execute()
    {
        //开启websocket
        Debug.Log("LoginSucSignalCommand");
        FlappyUIPage.ShowPage<UILoading>();
        WebSocketHandlerMgr.Connect();
    }
}
