/*
 * Toggles auto fishing. In Auto fire mode it shows a confirm tip whose action switches back to
 * Forward fire, updates the goods sprite and resets the aim point; in any other mode it opens the
 * auto-fishing selection page.
 */
using Flappy.UI;
using UnityEngine.Events;

namespace Talberex.Controller.Handler
{
	class RequestAutoFishingHandler : HandlerBase
	{
		public RequestAutoFishingHandler()
		{
		}
        [Inject]
        public ActorModel ActorModel { get; set; }

        public override void Execute(object data)
		{
            FireModeActor fireModeActor = ActorModel.GetActor<FireModeActor>();
            string tips = string.Empty;
            UnityAction action = null;
            if (fireModeActor.FireType == FireType.Auto)
            {
                tips = LanguageMgr.instance.GetText("ClosecannotbeopenedagainAreyousuretoclose");
                // Nothing changes until the player confirms; the lambda captures fireModeActor, so
                // the later switch acts on the same actor.
                action = () =>
                {
                    fireModeActor.ChangeFireMode(FireType.Forward);
                    FlappyUIPage.CallPageMethod<UIGoods>("SwitchSprite", 1, false);
                    FlappyUIPage.CallPageMethod<UIAimPoint>("ResetPosition");
                };
                FlappyUIPage.ShowPage<UITipsWithBtn>(new ShowUITipsWithBtnArgs { Tips = tips, ConsirmAction = action });
            }
            else
            {
                FlappyUIPage.ShowPage<UISelectAutoFishing>();
            }
        }
	}
}
