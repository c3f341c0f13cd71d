/*
 * Puts a joining teammate into the room model's seat named by the event and tells the room page,
 * then requests the newcomer's head picture.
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
using UnityEngine;

#endregion

namespace Talberex.Controller.Handler
{
    /// <summary>
    /// 7.1	队友加入
    /// </summary>
    class Do20201Handler : HandlerBase
    {
        [Inject]
        public RoomModel RoomModel { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("7.1 E-队友加入");
            EVT param = data as EVT;
            EVT.evt_20201 obj = param.param_20201;
            int place = obj.place;
            // The UInfo is filled by copying matching properties from the event object, so each
            // join makes a new instance, and a later join at the same place replaces the earlier
            // user.
            UInfo user = CopyInfoTools.CopyProperty<UInfo, EVT.evt_20201>(new UInfo(), obj);
            switch (place)
            {
                case 1:
                    RoomModel.Users.U1 = user;
                    FlappyUIPage.CallPageMethod<UIRoom>("PlayerJoin", 1, RoomModel.Users.U1);

                    break;
                case 2:
                    RoomModel.Users.U2 = user;
                    FlappyUIPage.CallPageMethod<UIRoom>("PlayerJoin", 2, RoomModel.Users.U2);
                    break;
                case 3:
                    RoomModel.Users.U3 = user;
                    FlappyUIPage.CallPageMethod<UIRoom>("PlayerJoin", 3, RoomModel.Users.U3);
                    break;
                case 4:
                    RoomModel.Users.U4 = user;
                    FlappyUIPage.CallPageMethod<UIRoom>("PlayerJoin", 4, RoomModel.Users.U4);
                    break;
                // A place outside 1 to 4 is only logged: no seat changes and UIRoom is not called,
                // but the head picture is still requested below.
                default:
                    Debug.Log("玩家place：" + place);
                    break;
            }
            AppPlayerData.GetHeadPic(obj.userid);
        }
    }
}
