/*
 * Switches all non-BGM audio sources on or off from the bool passed as data. It then passes the
 * same value to OnSwitchSceneAudoSource when a listener is set.
 */
using Flappy.Framework.Tools;
using Talberex.NetWork;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class SwitchSceneSoundHandler : HandlerBase
    {
        public SwitchSceneSoundHandler()
        {
            
        }

        [Inject]
        public AudioSourceService AudioSourceSystem { get; set; }
        public override void Execute(object data)
        {
            bool isOn = (bool)data;
            foreach (var item in AudioSourceSystem.AudioSourceDict)
            {
                // BGM is skipped so the sound and music toggles stay independent;
                // SwitchSceneBGMHandler controls BGM.
                if (item.Key != SourceType.BGM)
                {
                    AudioSourceSystem.SetEnable(item.Key, isOn);
                }
            }
            if (AudioSourceSystem.OnSwitchSceneAudoSource != null)
            {
                AudioSourceSystem.OnSwitchSceneAudoSource(isOn);
            }
        }
    }
}
