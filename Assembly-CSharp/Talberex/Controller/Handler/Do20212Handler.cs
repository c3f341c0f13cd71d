/*
 * Handles the 20212 ready reply. Status 0 shows a tip and marks the local player ready on the
 * settle page, while statuses 1 and 2 show their logged message text directly as a tip value.
 */
using Flappy.UI;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class Do20212Handler : HandlerBase
    {
        public Do20212Handler()
        {
        }

        [Inject]
        public RoomModel RoomModel { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("ReadyHandler");
            var evt = data as PBMessage.EVT;
            var param = evt.param_20212;

            switch (param.status)
            {
                case 0:
                    HandleStaus0(param);
                    break;
                case 1:
                    Debug.Log("不在房间中");
                    FlappyUIPage.ShowPage<UITipsValue>("不在房间中");
                    break;
                case 2:
                    Debug.Log("当前状态无法准备");
                    FlappyUIPage.ShowPage<UITipsValue>("当前状态无法准备");
                    break;
            }
        }

        /// <summary>
        /// The ready player's id comes from AppPlayerData.uinfo.Userid, not from the reply, whose
        /// fields are not read.
        /// </summary>
        private void HandleStaus0(PBMessage.EVT.evt_20212 param)
        {
            FlappyUIPage.ShowPage<UITipsKey>("tips1021");
            FlappyUIPage.CallPageMethod<UISettle>("PlayerReady", AppPlayerData.uinfo.Userid);
        }
    }
}
