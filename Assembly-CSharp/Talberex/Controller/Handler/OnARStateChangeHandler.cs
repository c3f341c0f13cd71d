/*
 * Reacts to the AR toggle by requesting the opposite environment and switching the operation UI.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;
using Flappy.Platform;
using PBMessage;
using UnityEngine.SceneManagement;
using Talberex.Controller;

namespace Talberex.Controller.Handler{
	class OnARStateChangeHandler : HandlerBase{

        [Inject] public SwitchEnvSignal SwitchEnvSignal { get; set; }
		
		
		public override void Execute(object data)
		{
            UnityEngine.Debug.Log("OnARStateChangeHandler");
            bool isON = (bool)data;

            // data must be a boxed bool, and the signal receives its negation. On gives Auto mode,
            // while off gives Singlehanded.
            SwitchEnvSignal.Dispatch(!isON);
            if(isON)
            {
                FlappyUIPage.ShowPage<UIGameOperaion>(OperationMode.Auto);
            }
            else
            {
                FlappyUIPage.ShowPage<UIGameOperaion>(OperationMode.Singlehanded);
            }
        }
	}
}
