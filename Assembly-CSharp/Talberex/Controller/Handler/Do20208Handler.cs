/*
 * Handles the 20208 join-room reply. Unless the game is already over, it closes the loading page
 * and branches on the reply status. Status 0 copies the four seats, the fish list, the bullet
 * setting and the AR flag into RoomModel. It then uses the countdown value cd to pick a game state
 * and a scene action. Other statuses only log and may show a tip page. The CD state set here is
 * the one Do20211 checks before it shows the settle page.
 */
using System.Collections.Generic;
using Flappy.UI;
using Flappy.Framework.Tools;
using UnityEngine.SceneManagement;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class Do20208Handler : HandlerBase
    {
        public Do20208Handler()
        {
        }

        [Inject]
        public RequestLoadSceneSignal RequestLoadScene { get; set; }
        [Inject]
        public GameModel GameModel { get; set; }
        [Inject]
        public RoomModel RoomModel { get; set; }
        [Inject]
        public GetResultSignal GetResultSignal { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("=========================================JoinRoomHandler");
            // Once the game state is Over the whole reply is dropped, so even the loading page
            // stays open.
            if (GameModel.GameState == GameState.Over) return;

            var evt = data as PBMessage.EVT;
            var param = evt.param_20208;
            FlappyUIPage.ClosePage<UILoading>();
            switch (param.status)
            {
                case 0:
                    HandleStatus0(param);
                    break;
                // The tip and the clearing of the typed number apply only in the Lobby scene; in
                // any other scene status 1 does nothing visible.
                case 1:
                    //房间不存在
                    if (SceneManager.GetActiveScene().name.Equals("Lobby"))
                    {
                        FlappyUIPage.ShowPage<UITipsKeyFlyAway>("tips1001");
                        Debug.Log("房间号错误" + param.lastRoomId);
                        FlappyUIPage.CallPageMethod<UIJoinRoomWithKeyboard>("ClearInputNumber");
                    }
                    break;
                case 2:
                    Debug.Log("不能同时加入多个房间");
                    FlappyUIPage.ShowPage<UITipsKey>("tips1033");
                    break;
                case 3:
                    Debug.Log("房间满员");
                    FlappyUIPage.ShowPage<UITipsKeyFlyAway>("tips1027");
                    break;
                case 4:
                    Debug.Log("捕鱼已开始");
                    FlappyUIPage.ShowPage<UITipsKey>("tips1018");
                    break;
                case 5:
                    Debug.Log("捕鱼已结束");
                    break;
                case 6:
                    Debug.Log("你已离开该房间");
                    FlappyUIPage.ShowPage<UITipsKey>("tips1034");
                    break;
            }
        }

        /// <summary>
        /// Applies a successful join. The order matters: GameState is set from cd before the scene
        /// checks further down read it.
        /// </summary>
        private void HandleStatus0(PBMessage.EVT.evt_20208 param)
        {
            // Each of the four seats is merged into the stored RoomModel entry by
            // CopyInfoTools.UpdateInfo, and the returned value replaces that seat.
            FlappyUIPage.ClosePage<UIJoinRoomWithKeyboard>();

            //进入了房间
            RoomModel.Users.U1 = CopyInfoTools.UpdateInfo<UInfo, PBMessage.EVT.evt_20208_UInfo>(RoomModel.Users.U1, param.user.u1);
            RoomModel.Users.U2 = CopyInfoTools.UpdateInfo<UInfo, PBMessage.EVT.evt_20208_UInfo>(RoomModel.Users.U2, param.user.u2);
            RoomModel.Users.U3 = CopyInfoTools.UpdateInfo<UInfo, PBMessage.EVT.evt_20208_UInfo>(RoomModel.Users.U3, param.user.u3);
            RoomModel.Users.U4 = CopyInfoTools.UpdateInfo<UInfo, PBMessage.EVT.evt_20208_UInfo>(RoomModel.Users.U4, param.user.u4);

            // The reply's fish list is converted with ToFishInfo before RoomModel.InitFishs
            // receives it.
            RoomModel.InitFishs(param.list.ToFishInfo());

            GameConfig.initBullet = param.initBullet;
            // count is used only when the room page is opened in Lobby, where it goes to JoinRoom
            // as the round count.
            int count = param.count; //总局数 
            RoomModel.isAR = param.ar == 1;
            int cd = param.cd; //倒计时
            // According to the log text, cd is 0 when fishing has started, -1 when it has not, and
            // a countdown otherwise; for example, cd 30 sets state CD and dispatches
            // GetResultSignal with lastRoomId.
            if (cd == 0) //捕鱼已开始
            {
                FlappyUIPage.ClosePage<UISettle>();
                FlappyUIPage.ClosePage<UIRoom>();
                // Before play starts, the settle and room pages are closed, IsSettle is cleared
                // and the state is set to Gaming, all before RoomModel.Initialize runs.
                GameModel.IsSettle = false;
                GameModel.GameState = GameState.Gaming;
                RoomModel.Initialize();
                Debug.Log("-1表示未开始， 0 已开始，1为倒计时");
            } else if (cd == -1) //捕鱼未开始
            {
                Debug.Log("游戏还未开始");
            } else //捕鱼快结束了
            {
                GameModel.GameState = GameState.CD;
                var lastRoomID = param.lastRoomId;
                GetResultSignal.Dispatch(lastRoomID);
                Debug.Log("==================================lastRoomID:" + lastRoomID);
                Debug.Log("倒计时：" + cd);
            }

            // In Lobby, a room that has not started (cd -1) swaps the join page for the room page
            // with the seats, room ID, round count and AR flag; any other cd requests the Game
            // scene instead.
            if (SceneManager.GetActiveScene().name.Equals("Lobby"))
            {
                if (cd == -1)
                {
                    FlappyUIPage.ClosePage<UIJoinRoom>();
                    FlappyUIPage.ShowPage<UIRoom>();
                    //入场是显示
                    FlappyUIPage.CallPageMethod<UIRoom>("JoinRoom", RoomModel.Users, RoomModel.RoomID, count, RoomModel.isAR);
                }
                else
                {
                    RequestLoadScene.Dispatch("Game");
                }
            }

            // This check runs after the Lobby branch. In Game, play starts only when the state is
            // Gaming (cd 0), and the room ID on the game page is refreshed in every case.
            if (SceneManager.GetActiveScene().name.Equals("Game"))
            {
                if (GameModel.GameState == GameState.Gaming)
                {
                    RoomModel.GameStart();
                }
                FlappyUIPage.CallPageMethod<UIGame>("UpdateRoomID", RoomModel.RoomID);
            }
        }
    }
}
