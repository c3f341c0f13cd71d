/*
 * Handles the 20209 leave-room reply. Status 0 clears the room info and reports a game stop to the
 * stats SDK; status 1 shows a not-in-room tip. Whatever the status, a player in the Game scene is
 * sent back to Lobby.
 */
using Flappy.UI;
using UnityEngine.SceneManagement;

namespace Talberex.Controller.Handler
{
    class Do20209Handler : HandlerBase
    {
        public Do20209Handler()
        {
        }

        [Inject]
        public IStatsSDK StatsSDK { get; set; }
        [Inject]
        public GameModel GameModel { get; set; }
        [Inject]
        public RoomModel RoomModel { get; set; }
        [Inject]
        public RequestLoadSceneSignal RequestLoadScene { get; set; }

        public override void Execute(object data)
        {
            var evt = data as PBMessage.EVT;
            var param = evt.param_20209;
            switch (param.status)
            {
                case 0:
                    UnityEngine.Debug.Log("退出房间成功");
                    // RoomModel.RoomID is read for GameStop after ClearRoomInfo, so it holds
                    // whatever value ClearRoomInfo leaves.
                    RoomModel.ClearRoomInfo();
                    StatsSDK.GameStop(TalberexTools.Identifier, RoomModel.RoomID, true, 0, 0, GameModel.RemainTime);
                    break;
                case 1:
                    UnityEngine.Debug.Log("不在房间中");
                    FlappyUIPage.ShowPage<UITipsKey>("tips1029");
                    break;
            }

            if (SceneManager.GetActiveScene().name.Equals("Game"))
            {
                RequestLoadScene.Dispatch("Lobby");
            }

        }
    }
}
