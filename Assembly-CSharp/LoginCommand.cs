/*
 * Starts a login of the injected LoginType. It checks the network, shows the loading page and
 * records the type in LobbyModel, then waits for General.instance.StartGetIdleServer to call back
 * before Login branches on the type. The command stays retained across that wait and is released
 * right after Login returns. Guest login passes LoginSucSignal.Dispatch as its completion, so
 * success continues through that signal.
 */
using Assets.Framework.Tools;
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using System;
using UnityEngine;
using strange.extensions.command.impl;

public class LoginCommand : Command
{
    [Inject]
    public LoginType LoginType { get; set; }
    [Inject]
    public LobbyModel LobbyModel { get; set; }
    [Inject]
    public WebSocketPoxy WebSocketDispatcher { get; set; }
    [Inject]
    public LoginSucSignal LoginSucSignal { get; set; }
    [Inject]
    public AccountLoginSignal AccountLoginSignal { get; set; }

    public override void Execute()
    {
        Debug.Log("LoginSignalCommand:" + LoginType);
        // With no network the command returns before Retain, so nothing needs releasing.
        if (!CheckNet.NetAvailable)
        {
            FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Thenetworkisinvalid");
            return;
        }
        Retain();
        FlappyUIPage.ShowPage<UILoading>();
        LobbyModel.LoginType = LoginType;
        General.instance.StartGetIdleServer(()=>
        {
            Login(LoginType);
            Release();
        });
    }

    void Login(LoginType loginType)
    {
        switch (loginType)
        {
            case LoginType.Guest:
                // The guest flag is set before the guest request starts.
                AppPlayerData.IsGuestLogin = true;
                User.instance.StartGuestLogin(LoginSucSignal.Dispatch);
                break;
            case LoginType.WeChat:
                break;
            case LoginType.FaceBook:
                try
                {
                    SDKMgr.instance.FbLogin();
                }
                catch (Exception ex)
                {
                    Debug.Log("FaceBook login:" + ex.Message + ex.StackTrace);
                    throw;
                }
                break;
            case LoginType.Google:
                break;
            default:
                break;
        }
    }
}
