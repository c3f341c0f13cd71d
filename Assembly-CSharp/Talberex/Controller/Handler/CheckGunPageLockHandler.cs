/*
 * Reads whether the cannon at the given index is locked and sends that state to the gun page's
 * UpdateLock method.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;

namespace Talberex.Controller.Handler
{
	class CheckGunPageLockHandler : HandlerBase
    {
        [Inject]
        public SubmarineModel SubmarineModel { get; set; }
        
		public override void Execute (object data)
		{
            // data must be a boxed int cannon index that also serves as an index into
            // CannonRequestCoins.
            int index = (int)data;
            bool state = SubmarineModel.CheckLock(index);
            int requestWealth = SubmarineModel.CannonRequestCoins[index];

            FlappyUIPage.CallPageMethod<UIGunsPage>("UpdateLock", index, state);

        }
    }
}
