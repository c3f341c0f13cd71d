/*
 * Handles a successful WS login: it marks the player as logged in, asks for a room check, and
 * shows a reconnect tip on every success after the first.
 */
#region

using strange.extensions.signal.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Flappy;
using Flappy.UI;
using Flappy.Framework.Tools;
using PBMessage;
using Talberex.NetWork;
using UnityEngine.SceneManagement;
using UnityEngine;

#endregion

namespace Talberex.Controller.Handler
{
    class Do20100Handler : HandlerBase
    {
        public Do20100Handler()
        {
            
        }

        [Inject]
        public CheckRoomSignal CheckRoomSignal { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("WS登录成功 Do20100Handler");

            AppPlayerData.HasLogin = true;
            // 检测是否在房间中
            CheckRoomSignal.Dispatch();

            // This handler sets HasConnected but does not clear it, so the first success only sets
            // the flag and each later one shows ReconnectSuc.
            if (AppPlayerData.HasConnected)
            {
                // 触发断线之后 第二次重连成功了。
                FlappyUIPage.ShowPage<UITipsKey>("ReconnectSuc");
            }
            else AppPlayerData.HasConnected = true;
        }
    }
}
