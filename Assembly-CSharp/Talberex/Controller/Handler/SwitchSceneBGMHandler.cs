/*
 * Turns the BGM audio source on or off from the bool passed as data, leaving every other source
 * unchanged.
 */
using Flappy.Framework.Tools;
using Talberex.NetWork;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class SwitchSceneBGMHandler : HandlerBase
    {
        public SwitchSceneBGMHandler()
        {
            
        }
        [Inject]
        public AudioSourceService AudioSourceSystem { get; set; }
        public override void Execute(object data)
        {
            bool isOn = (bool)data;
            AudioSourceSystem.SetEnable(SourceType.BGM, isOn);
        }
    }
}
