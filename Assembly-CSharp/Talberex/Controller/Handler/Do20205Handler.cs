/*
 * Handles a teammate's ready push. It takes the userid from the EVT and, only during the countdown
 * between rounds, marks that user ready in the room model and then on the settlement page.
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
    class Do20205Handler : HandlerBase
    {

        [Inject]
        public GameModel GameModel { get; set; }

        [Inject]
        public IStatsSDK StatsSDK { get; set; }
        [Inject]
        public RoomModel RoomModel { get; set; }

        /// <summary>
        /// A player's ready push counts only during a countdown; in other states it is ignored.
        /// </summary>
        public override void Execute(object data)
        {
            Debug.Log("准备开始");
            // Data must be an EVT; otherwise param is null and reading param_20205 throws.
            EVT param = data as EVT;
            EVT.evt_20205 obj = param.param_20205;
            int _userid = obj.userid;
            if (GameModel.GameState == GameState.CD)
            {
                // The model is updated before the page is told, so RoomModel already holds the
                // ready state when the settlement view reacts.
                RoomModel.UserReady(_userid);
                FlappyUIPage.CallPageMethod<UISettle>("PlayerReady", _userid);
            }
        }
    }
}
