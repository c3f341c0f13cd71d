/*
 * Handles the 20210 start-room reply. Status 0 starts a user-info refresh, statuses 1 to 5 each
 * show their own tip key, and any other status shows nothing. The loading page is closed after the
 * switch, whatever the status.
 */
using Flappy.UI;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class Do20210Handler : HandlerBase
    {
        public Do20210Handler()
        {
        }

        [Inject]
        public RoomModel RoomModel { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("StartRoom");
            var evt = data as PBMessage.EVT;
            var param = evt.param_20210;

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
            FlappyUIPage.ClosePage<UILoading>();
        }

        /// <summary>
        /// Success only calls User.instance.StartGetUserInfo with a null argument; the reply's
        /// fields are not read.
        /// </summary>
        private void HandleStaus0(PBMessage.EVT.evt_20210 param)
        {
            User.instance.StartGetUserInfo(null);
        }
    }
}
