/*
 * Turns the play-ad request into a PlayADSignal dispatch. Its data is ignored and no other work is
 * done here.
 */
using Flappy.Framework.Tools;
using Flappy.UI;
using Talberex.NetWork;
using PBMessage;
using strange.extensions.signal.impl;
using UniRx;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class PlayADHandler : HandlerBase
    {
        public PlayADHandler()
        {

        }
        [Inject]
        public PlayADSignal PlayADSignal { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("PlayADHandler:");
            PlayADSignal.Dispatch();
        }
    }
}
