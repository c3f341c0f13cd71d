//捕鱼结算推送

#region

using System;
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
    public class Do20305HandlerArgs
    {
        public object Param;
        public Action CompletedCallback;
    }

    class Do20305Handler : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }

        [Inject]
        public IStatsSDK StatsSDK { get; set; }

        [Inject]
        public RoomModel RoomModel { get; set; }

        [Inject]
        public JoinRoomSignal JoinRoomSignal { get; set; }
        public override void Execute(object data)
        {            
            // Without an injected RoomModel the whole push is dropped, including the next-room or
            // game-over handling below.
            if(RoomModel == null)
            {
                return;
            }
            EVT param = data as EVT;
            EVT.evt_20305 obj = param.param_20305;
            
            // The four result records are merged into LastRoundUsers and RoundOver is called
            // inside the same queued action, so the settle page is always initialised with the
            // updated records.
            FlappyLoom.QueueOnMainThread(() =>
            {
                var lastRoundUsers = RoomModel.LastRoundUsers;
                // UpdateInfo gets the existing record, and its return value replaces that record,
                // so each seat of LastRoundUsers is rewritten from u1 to u4.
                lastRoundUsers.U1 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20305_UInfo>(lastRoundUsers.U1, obj.u1);
                lastRoundUsers.U2 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20305_UInfo>(lastRoundUsers.U2, obj.u2);
                lastRoundUsers.U3 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20305_UInfo>(lastRoundUsers.U3, obj.u3);
                lastRoundUsers.U4 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20305_UInfo>(lastRoundUsers.U4, obj.u4);
                // 捕鱼结算推送，一局捕鱼结束时推送
                // 此时刚开始准备下一轮，更新User数据，准备存储上局数据
                // 本局结算
                RoundOver();
            });

            //leftTime==0 结束的一局捕鱼 玩家没选择下一局离开
            if (obj.nextRoomid != 0)
            {
                // 玩家没有选择退出 继续下一局战斗
                RoomModel.RoomID = obj.nextRoomid;
                // A non-zero nextRoomid continues play: the room id is replaced and the next room
                // is joined, and the game state is not changed here.
                JoinRoomSignal.Dispatch(obj.nextRoomid);
            }
            else
            {
                // Setting Over makes Do20204 ignore any further countdown pushes. GameOver is
                // queued through FlappyLoom, as the round settlement is.
                GameModel.GameState = GameState.Over;
                FlappyLoom.QueueOnMainThread(GameOver);
            }
        }
        // 一局战斗结束，刷新结算panel
        // 当前走游戏逻辑 玩个2局再显示结算界面
        void RoundOver()
        {
            Debug.Log("本局结束");
            if (SceneManager.GetActiveScene().name.Equals("Game"))
            {
                // Fishs.instance is checked before Init, so a missing instance does not stop the
                // settlement UI.
                if (Fishs.instance)
                {
                    Fishs.instance.Init();
                }
                FlappyUIPage.CallPageMethod<UIGame>("GameStop");
                // 此时show还是获取的第一局用户的User数据
                FlappyUIPage.ShowPage<UISettle>();
                FlappyUIPage.CallPageMethod<UISettle>("Init", RoomModel.LastRoundUsers);
                // IsSettle being true tells Do20204 that the settle page is already open and
                // filled, so the following countdown only updates its number.
                GameModel.IsSettle = true;
            }
        }
        //leftTime==0 结束的一局捕鱼 玩家没选择下一局离开
        void GameOver()
        {
            Debug.Log("捕鱼结束");
            FlappyUIPage.ShowPage<UISettle>();
            FlappyUIPage.CallPageMethod<UISettle>("GameFinish");
        }
    }
}
