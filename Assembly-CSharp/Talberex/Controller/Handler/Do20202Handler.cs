/*
 * Handles a teammate leaving. It finds which of the four seats holds the leaving user id. In the
 * Lobby scene it clears that seat and updates the room page, and in the Game scene it tells the
 * others-info list instead. Any other scene gets no update.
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
    /// 7.2 E-队友离开
    /// </summary>
    class Do20202Handler : HandlerBase
    {
        [Inject]
        public RoomModel RoomModel { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("E-队友离开  ");
            EVT param = data as EVT;
            EVT.evt_20202 obj = param.param_20202;
            int _userPlace = 0;
            int _userID = obj.userid;
            // The checks run in order without else, so if the same id sat in two seats the higher
            // seat number wins. If none match, place stays 0.
            if (RoomModel.Users.U1 != null && _userID == RoomModel.Users.U1.Userid)
            {
                _userPlace = 1;
            }
            if (RoomModel.Users.U2 != null && _userID == RoomModel.Users.U2.Userid)
            {
                _userPlace = 2;
            }
            if (RoomModel.Users.U3 != null && _userID == RoomModel.Users.U3.Userid)
            {
                _userPlace = 3;
            }
            if (RoomModel.Users.U4 != null && _userID == RoomModel.Users.U4.Userid)
            {
                _userPlace = 4;
            }

            // Seats are cleared only in Lobby. In Game the room model keeps the user, and
            // UIOthersInfoList is told by user id rather than by place.
            if (SceneManager.GetActiveScene().name.Equals("Lobby"))
            {
                switch (_userPlace)
                {
                    case 1:
                        RoomModel.Users.U1 = null;
                        break;
                    case 2:
                        RoomModel.Users.U2 = null;
                        break;
                    case 3:
                        RoomModel.Users.U3 = null;
                        break;
                    case 4:
                        RoomModel.Users.U4 = null;
                        break;
                    default:
                        Debug.Log("place:" + _userPlace);
                        break;
                }
                // With place 0 the default branch above only logs, and PlayerQuit still runs with
                // 0.
                FlappyUIPage.CallPageMethod<UIRoom>("PlayerQuit", _userPlace);
            }
            else if (SceneManager.GetActiveScene().name.Equals("Game"))
            {
                FlappyUIPage.CallPageMethod<UIOthersInfoList>("PlayerQuit", _userID);
            }
        }




    }
}
