/*
 * Passes another player's rotation from the 20307 message to the map page with its sign flipped;
 * for example, rotation 30 is sent as -30.
 */
using Flappy.Framework.Tools;
using Flappy.UI;
using PBMessage;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class Do20307Handler : HandlerBase
    {
        public Do20307Handler()
        {
        }

        public override void Execute(object data)
        {
            var evt = data as PBMessage.EVT;
            var param = evt.param_20307;

            FlappyUIPage.CallPageMethod<UIMap>(UIMap.UPDATE_OTHER_PLAYER_VIEW, param.userid, -param.rotation);
        }
    }
}
