/*
 * Handles the push that says reconnection is complete by closing the two waiting tip pages,
 * UITipsKeyStay and UITipsKeyStay3Point. The push data is never read.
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
    class Do20101Handler : HandlerBase
    {
        public Do20101Handler()
        {

        }

        [Inject]
        public WebSocketPoxy WebSocketMgr { get; set; }

        /// <summary>
        /// Reconnection finished; close both waiting tips that may be on screen.
        /// </summary>
        public override void Execute(object data)
        {
            // Both pages are closed one after the other, without checking which tip is actually on
            // screen.
            FlappyUIPage.ClosePage<UITipsKeyStay>();
            FlappyUIPage.ClosePage<UITipsKeyStay3Point>();
        }
    }
}
