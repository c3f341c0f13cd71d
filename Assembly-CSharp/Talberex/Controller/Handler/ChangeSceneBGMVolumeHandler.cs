/*
 * Sets the volume of the BGM audio source alone; data must be a boxed float, since a boxed double
 * or int fails the unboxing cast.
 */
using Flappy;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class ChangeSceneBGMVolumeHandler : HandlerBase
    {
        [Inject]
        public AudioSourceService AudioSourceSystem { get; set; }

        public ChangeSceneBGMVolumeHandler()
        {
        }

        public override void Execute(object data)
        {
            var volume = (float)data;
            AudioSourceSystem.SetVolume(SourceType.BGM, volume);
        }
    }
}
