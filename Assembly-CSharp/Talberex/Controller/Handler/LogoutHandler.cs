/*
 * Logs the player out. If a proxy was injected, it stops the websocket's reconnection and closes
 * it. It then asks User to quit login, clears the stored password and the login flag, and loads
 * the Lobby scene.
 */
using UnityEngine;
using UniRx;
using Flappy.UI;
using strange.extensions.implicitBind;
using strange.extensions.signal.impl;
using strange.extensions.context.api;
using strange.extensions.pool.api;
using Flappy;
using strange.framework.api;
using PBMessage;
using strange.extensions.signal.impl;
using UnityEngine.Purchasing;
using Talberex.NetWork;
using UnityEngine.SceneManagement;
using Flappy.Framework.Tools;

namespace Talberex.Controller.Handler
{
    /// <summary>
    /// 退出登录
    /// </summary>
    class LogoutHandler : HandlerBase
    {
        [Inject]
        public RequestLoadSceneSignal RequestLoadSceneSignal { get; set; }
        [Inject]
        public WebSocketPoxy WebSocketPoxy { get; set; }
        public LogoutHandler()
        {

        }

        public override void Execute(object data)
        {
            // Without a proxy the socket steps are skipped and the rest of the logout still runs.
            if(WebSocketPoxy != null)
            {
                WebSocketPoxy.StopReconnecting();
                WebSocketPoxy.CloseWebSocket();
            }

            User.instance.StartQuitLogin(null);
            AppBaseData.password = string.Empty;
            // HasLogin is set back to true by Do20100 on the next successful WS login.
            AppPlayerData.HasLogin = false;
            RequestLoadSceneSignal.Dispatch("Lobby");
        }
    }
}
