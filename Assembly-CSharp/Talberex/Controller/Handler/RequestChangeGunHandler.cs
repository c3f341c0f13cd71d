/*
 * Switches the cannon to the chosen index and, if the unlock page is open, refreshes it for that
 * cannon.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;

namespace Talberex.Controller.Handler
{
	class RequestChangeGunHandler : HandlerBase
	{
        [Inject]
        public ActorModel ActorModel {get;set;}

        [Inject]
        public SubmarineModel SubmarineModel { get; set; }
        
		public override void Execute (object data)
		{
			int index = (int)data;
            bool state = SubmarineModel.CheckLock(index);
            // The bullet id is one more than the zero-based index, so index 0 selects bullet 1.
            ActorModel.GetActor<CannonsActor>().ChangeCannonBullet(index + 1);

            UICannonUnlock pageUICannonUnlock = FlappyUIPage.GetPage<UICannonUnlock>();

            // The page is refreshed only when it exists and is active, so switching cannons never
            // opens it.
            if (pageUICannonUnlock != null && pageUICannonUnlock.isActive())
            {
                int requestWealth = SubmarineModel.CannonRequestCoins[index];

                FlappyUIPage.CallPageMethod<UICannonUnlock>("ChangeCannon", index, requestWealth, state, SubmarineModel.RecordWealth.Value >= requestWealth);
            }
        }
	}
}
