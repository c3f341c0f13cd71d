/*
 * Applies one volume to every audio source in AudioSourceDict except BGM. It then passes the same
 * volume to OnChangeSceneAudoSource when a listener is set.
 */
using Flappy;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class ChangeSceneSoundVolumeHandler : HandlerBase
    {
        [Inject]
        public AudioSourceService AudioSourceSystem { get; set; }

        public ChangeSceneSoundVolumeHandler()
        {
        }

        public override void Execute(object data)
        {
            // data must be a boxed float for the unboxing cast to succeed.
            var volume = (float)data;
            foreach (var ele in AudioSourceSystem.AudioSourceDict)
            {
                if (ele.Key != SourceType.BGM)
                {
                    AudioSourceSystem.SetVolume(ele.Key, volume);
                }
            }

            if (AudioSourceSystem.OnChangeSceneAudoSource != null)
            {
                AudioSourceSystem.OnChangeSceneAudoSource(volume);
            }
        }
    }
}
