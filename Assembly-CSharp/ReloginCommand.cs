/*
 * Logs the player out and returns to the lobby. When AppPlayerData.HasLogin is set, it stops
 * reconnection, closes the socket, starts the quit-login request, and clears the stored password
 * hash and login flag. Two seconds later it loads the Lobby scene; when not logged in it does
 * nothing.
 */
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using System.Collections;
using UniRx;
using UnityEngine;
using strange.extensions.command.impl;

public class ReloginCommand : Command
{
    [Inject]
    public LobbyModel LobbyModel { get; set; }
    [Inject]
    public RequestLoadSceneSignal RequestLoadScene { get; set; }
    [Inject]
    public WebSocketPoxy WebSocketHandlerMgr { get; set; }

    public override void Execute()
    {
        Debug.Log("重新登录");
        if (AppPlayerData.HasLogin)
        {
            WebSocketHandlerMgr.StopReconnecting();
            WebSocketHandlerMgr.CloseWebSocket();
            User.instance.StartQuitLogin(null);
            AppBaseData.password = string.Empty;
            AppPlayerData.HasLogin = false;
            FlappyLoom.Current.StartCoroutine(WaitLoadScene());

        }
    }

    IEnumerator WaitLoadScene()
    {
        // The wait runs on FlappyLoom rather than on this command, so the scene load still fires
        // after Execute has returned.
        yield return new WaitForSeconds(2);
        RequestLoadScene.Dispatch("Lobby");
    }
}
