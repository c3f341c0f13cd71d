//游戏开始倒计时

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
    class Do20204Handler : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }

        [Inject]
        public RequestLoadSceneSignal RequsetLoadScene { get; set; }

        [Inject]
        public IStatsSDK StatsSDK { get; set; }
        [Inject]
        public RoomModel RoomModel { get; set; }

        public override void Execute(object data)
        {
            // Once a game is marked Over (Do20305 does this when no next room is given), countdown
            // pushes are ignored entirely.
            if (GameModel.GameState == GameState.Over) return;
            
            FishStart(data);
        }
        //捕鱼开始倒计时 进入游戏
        void FishStart(object data)
        {
            EVT param = data as EVT;
            EVT.evt_20204 obj = param.param_20204;
            // cd is the remaining countdown: 0 starts the round, and any other value is displayed
            // as a running countdown.
            int _cd = obj.cd;
            
            if (SceneManager.GetActiveScene().name.Equals("Game"))
            {
                // Starting in the Game scene resets the room model and closes the settle and room
                // pages. It zeroes the player's Wealth and Bullet for the new round and clears
                // IsSettle so the next countdown can open the settle page again. Ready states are
                // reset before GameStart.
                if (_cd == 0)//倒计时为0开始游戏
                {
                    Debug.Log("Do20204Handler cd :" + _cd);
                    GameModel.GameState = GameState.Gaming;
                    RoomModel.Initialize();
                    FlappyUIPage.ClosePage<UISettle>();
                    FlappyUIPage.ClosePage<UIRoom>();

                    AppPlayerData.uinfo.Wealth = 0;
                    AppPlayerData.uinfo.Bullet = 0;

                    FlappyUIPage.ShowPage<UIGameSelfInfo>();
                    GameModel.IsSettle = false;

                    
                    RoomModel.AllUserResetReadyState();
                    RoomModel.GameStart();
                    SmaterView.instance.StartRotateView();


                }
                else
                {
                    GameModel.GameState = GameState.CD;
                    // 当前折线第一局算逻辑2局，每一局都结算，push也会接收到倒计时，通过结算界面开启，不结算不开启
                    if(!GameModel.IsSettle)
                    {
                        // IsSettle makes sure the settle page is opened and filled with
                        // LastRoundUsers only once per break, and later countdown pushes only
                        // update the number. RoundOver in Do20305 also sets IsSettle, so after a
                        // round end only GameCountdown runs here.
                        FlappyUIPage.ShowPage<UISettle>();
                        // 此时show还是获取的第一局用户的User数据
                        FlappyUIPage.CallPageMethod<UISettle>("Init", RoomModel.LastRoundUsers);
                        GameModel.IsSettle = true;
                    }
                    FlappyUIPage.CallPageMethod<UISettle>("GameCountdown", _cd);

                }

            }
            else if (SceneManager.GetActiveScene().name.Equals("Lobby"))
            {
                // From the Lobby, cd 0 resets the room model and requests the Game scene load
                // instead of touching game UI.
                if (_cd == 0)//倒计时为0开始游戏
                {
                    RoomModel.Initialize();
                    GameModel.GameState = GameState.Gaming;
                    RequsetLoadScene.Dispatch("Game");
                }
                else
                {
                    GameModel.GameState = GameState.CD;
                    FlappyUIPage.ClosePage<UILoading>();
                    // With QuickGameFlag set, the countdown is shown as a tip built from tips1028;
                    // for example, cd 5 fills its {0} with 5. Otherwise the room page's countdown
                    // is updated.
                    if (RoomModel.QuickGameFlag)
                    {
                        FlappyUIPage.ShowPage<UITipsValue>(string.Format(LanguageMgr.instance.GetText("tips1028"), _cd));//快速游戏开始{0}秒后开始捕鱼
                    }
                    else
                    {
                        FlappyUIPage.CallPageMethod<UIRoom>(UIRoom.GAMECOUNTDOWN, _cd);
                    }
                }
            }
        }
    }
}
