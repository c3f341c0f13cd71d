/*
 * Plays the click sound through AudioSourceService each time it runs, ignoring data.
 */
using Flappy;
using UnityEngine;
using Assets;

namespace Talberex.Controller.Handler
{
    class ClickFeedBackHandler : HandlerBase
    {
        [Inject]
        public AudioSourceService AudioSourceSystem { get; set; }

        public ClickFeedBackHandler()
        {
        }

        public override void Execute(object data)
        {
            AudioSourceSystem.Play(SourceType.ClickSound);
        }
    }
}
