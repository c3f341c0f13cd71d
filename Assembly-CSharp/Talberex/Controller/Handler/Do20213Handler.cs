/*
 * Handles the 20213 room-settings reply. On status 0 it stores the AR flag and the round count in
 * RoomModel and passes both to the room page's InitRoomSet. Any other status only writes log
 * lines, with specific text for 1 and 2.
 */
using Flappy.UI;
using Flappy.Framework.Tools;
using PBMessage;
using UnityEngine;


namespace Talberex.Controller.Handler
{
    class Do20213Handler : HandlerBase
    {
        public Do20213Handler()
        {
        }

        [Inject]
        public RoomModel RoomModel { get; set; }

        public override void Execute(object data)
        {
            var evt = data as PBMessage.EVT;
            var param = evt.param_20213;

            if (param.status== 0)
            {
                // Only ar equal to 1 turns AR on; any other value, such as 0 or 2, sets isAR to
                // false.
                RoomModel.isAR = param.ar == 1;
                RoomModel.RoundCount = param.count;
                FlappyUIPage.CallPageMethod<UIRoom>("InitRoomSet", RoomModel.RoundCount, RoomModel.isAR);
            }
            else
            {
                Debug.Log("===================================Do20213Handler error status :" + param.status);
                if (param.status == 1)
                {
                    Debug.Log("房间ID错误");
                }
                else if (param.status == 2)
                {
                    Debug.Log("你不是房主");
                }
            }
        }
    }
}
