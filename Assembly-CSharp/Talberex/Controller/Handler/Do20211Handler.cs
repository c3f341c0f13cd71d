/*
 * Handles the 20211 result reply. On status 0 it builds RoomModel.LastRoundUsers from the current
 * four seats and applies each seat's result from the reply. It shows the settle page only when the
 * game state is CD and the Game scene is active. Statuses 1 to 5 show tip pages, and other
 * statuses do nothing.
 */
using Flappy.Framework.Tools;
using Flappy.UI;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class Do20211Handler : HandlerBase
    {
        public Do20211Handler()
        {
        }

        [Inject]
        public RoomModel RoomModel { get; set; }
        [Inject]
        public GameModel GameModel { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("GetResultHandler");
            var evt = data as PBMessage.EVT;
            var param = evt.param_20211;

            switch (param.status)
            {
                case 0:
                    HandleStaus0(param);
                    break;
                case 1:
                    FlappyUIPage.ShowPage<UITipsKey>("tips1029");
                    break;
                case 2:
                    FlappyUIPage.ShowPage<UITipsKey>("tips1030");
                    break;
                case 3:
                    FlappyUIPage.ShowPage<UITipsKey>("tips1031");
                    break;
                case 4:
                    FlappyUIPage.ShowPage<UITipsKey>("tips1032");
                    break;
                case 5:
                    FlappyUIPage.ShowPage<UITipsKey>("tips1025");
                    break;
            }
        }

        private void HandleStaus0(PBMessage.EVT.evt_20211 param)
        {
            // For each seat the order is the same: merge from RoomModel.Users first, then pass
            // UpdateResult a new UInfo that CopyProperty fills from the matching reply seat (u1 to
            // U1, u2 to U2 and so on).
            var users = RoomModel.LastRoundUsers;
            users.U1 = CopyInfoTools.UpdateInfo<UInfo, UInfo>(users.U1, RoomModel.Users.U1);
            users.U2 = CopyInfoTools.UpdateInfo<UInfo, UInfo>(users.U2, RoomModel.Users.U2);
            users.U3 = CopyInfoTools.UpdateInfo<UInfo, UInfo>(users.U3, RoomModel.Users.U3);
            users.U4 = CopyInfoTools.UpdateInfo<UInfo, UInfo>(users.U4, RoomModel.Users.U4);
            users.U1.UpdateResult(CopyInfoTools.CopyProperty<UInfo, PBMessage.EVT.evt_20211_UInfo>(new UInfo(), param.user.u1, true));
            users.U2.UpdateResult(CopyInfoTools.CopyProperty<UInfo, PBMessage.EVT.evt_20211_UInfo>(new UInfo(), param.user.u2, true));
            users.U3.UpdateResult(CopyInfoTools.CopyProperty<UInfo, PBMessage.EVT.evt_20211_UInfo>(new UInfo(), param.user.u3, true));
            users.U4.UpdateResult(CopyInfoTools.CopyProperty<UInfo, PBMessage.EVT.evt_20211_UInfo>(new UInfo(), param.user.u4, true));
            // Outside state CD, or outside the Game scene, the results are stored but no page is
            // shown and IsSettle is left unchanged.
            if (GameModel.GameState == GameState.CD)
            {
                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Game"))
                {
                    FlappyUIPage.ShowPage<UISettle>();
                    FlappyUIPage.CallPageMethod<UISettle>("Init", users);
                    GameModel.IsSettle = true;
                }
            }
        }
    }
}
