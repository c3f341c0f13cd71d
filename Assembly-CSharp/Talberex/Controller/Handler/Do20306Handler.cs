/*
 * Reacts to the 20306 message about another player's hit on a fish. Nothing happens when
 * Fishs.instance is null, the fish id is unknown or the fish is not InView. On a capture,
 * UIOthersInfoList.FlutterCointToView receives the user id and the fish's screen position;
 * otherwise the fish runs BeOtherHit for that user.
 */
using Flappy.Framework.Tools;
using Flappy.UI;
using PBMessage;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class Do20306Handler : HandlerBase
    {
        public Do20306Handler() { }

        [Inject]
        public RoomModel RoomModel { get; set; }

        public override void Execute(object data)
        {
            var evt = data as PBMessage.EVT;
            var param = evt.param_20306;

            if (Fishs.instance == null) return;

            if (Fishs.instance.fishDictionary.ContainsKey(param.fishId))
            {
                var fish = Fishs.instance.fishDictionary[param.fishId];
                if (fish.InView)
                {
                    if (param.capture)
                    {
                        FlappyUIPage.CallPageMethod<UIOthersInfoList>("FlutterCointToView", param.userid, fish.screenPos);
                    }
                    else
                    {
                        fish.BeOtherHit(param.userid);
                    }
                }
            }
        }
    }
}
