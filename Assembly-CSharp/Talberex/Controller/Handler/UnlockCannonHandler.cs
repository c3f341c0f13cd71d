/*
 * Unlocks a cannon for coins when wealth covers its cost, recording the unlock as a bit in
 * SubmarineModel.UnlockData.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;

namespace Talberex.Controller.Handler
{
	class UnlockCannonHandler : HandlerBase
    {
        [Inject]
        public SubmarineModel SubmarineModel { get; set; }

        [Inject]
        public ActorModel ActorModel { get; set; }

		public override void Execute (object data)
		{

            int index = (int)data;
            int requestWealth = SubmarineModel.CannonRequestCoins[index];
            var wealth = SubmarineModel.RecordWealth;

            // When coins are short, a tip flies away and nothing is changed.
            if(wealth.Value < requestWealth)
            {
                FlappyUIPage.ShowPage<UITipsKeyFlyAway>("beshortofgoldcoins");//Tips
                return;
            }

            // Each index owns one bit, and earlier unlocks are kept. For example, index 2 gives 1
            // << 2 = 4, and OR with a stored 1 yields 5.
            int unlockData=1<<index;

            unlockData |=SubmarineModel.UnlockData;

            SubmarineModel.UnlockData = unlockData;

            wealth.Value -= requestWealth;
            SubmarineModel.RecordWealth=wealth;

            FlappyUIPage.CallPageMethod<UIGunsPage>("UpdateLock", index, false);
            FlappyUIPage.ClosePage<UICannonUnlock>();

            // The cannons actor is told to unlock using its current bulletId.
            var cannonsActor = ActorModel.GetActor<CannonsActor>();
            cannonsActor.UnLockCannon(cannonsActor.bulletId);
		}
    }
}
