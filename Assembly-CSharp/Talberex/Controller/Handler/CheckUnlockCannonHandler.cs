/*
 * Opens the cannon unlock page for a cannon index and fills it with the cost, the lock state and
 * whether current wealth covers the cost.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy.Platform;
using Flappy.UI;

namespace Talberex.Controller.Handler
{
	class CheckUnlockCannonHandler : HandlerBase
    {
        [Inject]
        public SubmarineModel SubmarineModel { get; set; }
        
		public override void Execute (object data)
		{
			int index = (int)data;
			bool state = SubmarineModel.CheckLock(index);
			int requestWealth = SubmarineModel.CannonRequestCoins[index];

            FlappyUIPage.ShowPage<UICannonUnlock>();
            // Affordability is RecordWealth >= cost, so wealth 300 against a cost of 300 gives
            // true.
            FlappyUIPage.CallPageMethod<UICannonUnlock>("ChangeCannon", index ,requestWealth, state, SubmarineModel.RecordWealth.Value >= requestWealth);

		}
    }
}
