/*
 * Opens the cannon unlock page for a cannon index, passing its cost, its lock state and whether
 * RecordWealth covers the cost.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;

namespace Talberex.Controller.Handler
{
	class RequestUnlockHandler : HandlerBase
    {
        [Inject]
        public SubmarineModel SubmarineModel { get; set; }
        
		public override void Execute (object data)
		{
            int index = (int)data;
            bool state = SubmarineModel.CheckLock(index);
            int requestWealth = SubmarineModel.CannonRequestCoins[index];

            FlappyUIPage.ShowPage<UICannonUnlock>();

            // For example, wealth 200 against a cost of 500 sends false.
            FlappyUIPage.CallPageMethod<UICannonUnlock>("ChangeCannon", index, requestWealth, state, SubmarineModel.RecordWealth.Value >= requestWealth);

		}
    }
}
