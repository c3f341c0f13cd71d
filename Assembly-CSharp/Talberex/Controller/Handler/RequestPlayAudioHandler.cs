/*
 * Plays the audio source for the SourceType passed as data, unless that source is missing or
 * already playing, so repeated requests do not restart a sound.
 */
using Flappy.Framework.Tools;
using Talberex.NetWork;
using UnityEngine;

namespace Talberex.Controller.Handler
{

    class RequestPlayAudioHandler : HandlerBase
    {
        public RequestPlayAudioHandler()
        {
            
        }

        [Inject]
        public AudioSourceService AudioSourceSystem { get; set; }

        public override void Execute(object data)
        {
            SourceType sourceType = (SourceType)data;
            AudioSource audioSource = AudioSourceSystem.GetAudioSource(sourceType);
            if (audioSource && !audioSource.isPlaying)
            {
                audioSource.Play();
            }

        }
    }
}
