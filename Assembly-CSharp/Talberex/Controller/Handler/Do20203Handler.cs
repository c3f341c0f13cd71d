/*
 * Handles room dissolution by closing the room page, showing the tips1005 tip and clearing the
 * room model's stored room information.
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

    class Do20203Handler : HandlerBase
    {
        [Inject]
        public RoomModel RoomModel { get; set; }

        /// <summary>
        /// The event payload is not read, so every dissolve push gets the same response.
        /// </summary>
        public override void Execute(object data)
        {
            Debug.Log("房间解散");

            FlappyUIPage.ClosePage<UIRoom>();
            FlappyUIPage.ShowPage<UITipsKey>("tips1005");
            RoomModel.ClearRoomInfo();
        }


    }
}
