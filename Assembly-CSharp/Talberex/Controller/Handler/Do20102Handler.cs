/*
 * Forwards a disconnect event: it takes the stats value from the event's 20102 payload and
 * dispatches it through the injected DisconnectedSignal for that signal's listeners to act on.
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
    class Do20102Handler : HandlerBase
    {
        public Do20102Handler()
        {
        }

        [Inject]
        public DisconnectedSignal OnDisconnectedSignal { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("连接断开 Do20102Handler");

            EVT param = data as EVT;
            // stats is passed on unchanged, and this handler does not interpret it.
            var stats = param.param_20102.stats;

            OnDisconnectedSignal.Dispatch(stats);
        }
    }
}
