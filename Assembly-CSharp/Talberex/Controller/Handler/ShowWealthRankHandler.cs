/*
 * Closes the settlement gold tips and opens the wealth rank page with the records held in
 * WealthRankModel.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;

namespace Talberex.Controller.Handler
{
	class ShowWealthRankHandler : HandlerBase
	{
        [Inject]
        public WealthRankModel WealthRankModel { get; set; }

        public override void Execute(object data)
        {
            FlappyUIPage.ClosePage<UISettleGoldTips>();
            FlappyUIPage.ShowPage<UIWealthRank>(WealthRankModel.WealthRankRecoreds);
        }
	}
}
