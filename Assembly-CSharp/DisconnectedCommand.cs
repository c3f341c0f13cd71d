/*
 * Reacts to a WebSocket disconnect according to the injected code stats. Codes 1, 2 and 5 dispatch
 * ReloginSignal, and 3 and 4 show the tips1002 tip and clear the room through
 * UpdateShowDisconnectInfo. Codes 0 and 6 only show tips, and any other value is just logged.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using UnityEngine;
using strange.extensions.command.impl;

public class DisconnectedCommand : Command
{
    [Inject]
    public int stats { get; set; }
    [Inject]
    public WebSocketPoxy WebSocketHandlerMgr { get; set; }
    [Inject]
    public RequestLoadSceneSignal RequestLoadScene { get; set; }
    [Inject]
    public LobbyModel LobbyModel { get; set; }
    [Inject]
    public RoomModel RoomModel { get; set; }
    [Inject]
    public ReloginSignal ReloginSignal { get; set; }

    public override void Execute()
    {
        Debug.Log("OnDisconnectedCommand:" + stats);
        switch (stats)
        {
            // Shows a 16-second countdown tip; when its callback fires, the staying "reconnecting"
            // tip replaces it.
            case 0:
                var args = new ShowUITipsKeyStayCountdownArgs
                {
                    Key = "Reconnecttheserverafterseconds",
                    Seconds = 16,
                    Callback = () => { FlappyUIPage.ShowPage<UITipsKeyStay3Point>("Reconnectingtheserver"); },
                };
                FlappyUIPage.ShowPage<UITipsKeyStayCountdown>(args);
                Debug.Log("WebSocket 掉线");
                break;
            case 1:
                Debug.Log("登录认证令牌错误");
                FlappyUIPage.ShowPage<UITipsKey>("Logonauthenticationtokenerror");
                // The tip is shown first; the relogin that follows runs only if
                // AppPlayerData.HasLogin is set.
                ReloginSignal.Dispatch();
                break;
            case 2:
                Debug.Log("帐号在别处登录");
                FlappyUIPage.ShowPage<UITipsKey>("AccountAlreadyLogin");
                ReloginSignal.Dispatch();
                break;
            case 3:
                Debug.Log("帐号密码被修改");
                UpdateShowDisconnectInfo();
                break;
            case 4:
                Debug.Log("用户主动退出登录");
                UpdateShowDisconnectInfo();
                break;
            case 5:
                ReloginSignal.Dispatch();
                Debug.Log("长时间没有操作");
                break;
            case 6:
                //network instability
                FlappyUIPage.ShowPage<UITipsKeyStay>("networkinstability");
                Debug.Log("心跳超时");
                break;
        }
    }

    /// <summary>
    /// Used by codes 3 and 4: the tip is shown, then RoomModel.ClearRoomInfo drops the room data.
    /// </summary>
    void UpdateShowDisconnectInfo()
    {
        FlappyUIPage.ShowPage<UITipsKey>("tips1002");
        RoomModel.ClearRoomInfo();
    }
}
