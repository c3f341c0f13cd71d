/*
 * Refreshes a teammate's stored info when the server pushes an update during play. The userid in
 * the push selects the room slot, the slot is replaced by the merged UInfo, and the others-info
 * list redraws that player. A push that arrives outside the Game scene is read and then discarded.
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
    /// <summary>
    /// 7.5 热更新 
    /// </summary>
    class Do20302Handler : HandlerBase
    {
        [Inject]
        public RoomModel RoomModel { get; set; }

        /// <summary>
        /// Applies a player-info update to whichever room slot has that userid, only in the Game
        /// scene.
        /// </summary>
        public override void Execute(object data)
        {

            // Data must be an EVT; otherwise param is null and reading param_20302 throws.
            EVT param = data as EVT;
            EVT.evt_20302 obj = param.param_20302;
            if (SceneManager.GetActiveScene().name.Equals("Game"))
            {
                int userid = obj.userid;
                // Empty slots are skipped. Each slot is tested on its own, so a userid found in
                // several slots updates every one of them and redraws each.
                if (RoomModel.Users.U1 != null && RoomModel.Users.U1.Userid == userid)
                {
                    // UpdateInfo returns the updated object, which is stored back into the slot
                    // before the list is refreshed.
                    RoomModel.Users.U1 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20302>(RoomModel.Users.U1, obj);
                    // The page receives the slot's object after the assignment, so it shows the
                    // merged values rather than the old ones.
                    FlappyUIPage.CallPageMethod<UIOthersInfoList>("UpdateOhersInfo", RoomModel.Users.U1);
                }
                if (RoomModel.Users.U2 != null && RoomModel.Users.U2.Userid == userid)
                {
                    RoomModel.Users.U2 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20302>(RoomModel.Users.U2, obj);
                    FlappyUIPage.CallPageMethod<UIOthersInfoList>("UpdateOhersInfo", RoomModel.Users.U2);
                }
                if (RoomModel.Users.U3 != null && RoomModel.Users.U3.Userid == userid)
                {
                    RoomModel.Users.U3 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20302>(RoomModel.Users.U3, obj);
                    FlappyUIPage.CallPageMethod<UIOthersInfoList>("UpdateOhersInfo", RoomModel.Users.U3);
                }
                if (RoomModel.Users.U4 != null && RoomModel.Users.U4.Userid == userid)
                {
                    RoomModel.Users.U4 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20302>(RoomModel.Users.U4, obj);
                    FlappyUIPage.CallPageMethod<UIOthersInfoList>("UpdateOhersInfo", RoomModel.Users.U4);
                }
            }

        }

    }
}
