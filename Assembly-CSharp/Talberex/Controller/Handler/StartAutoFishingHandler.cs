/*
 * Starts auto fishing after checking that at least one fish config id has been selected for it.
 */
using System;
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;
using DG.Tweening;
using UnityEngine;

namespace Talberex.Controller.Handler
{
	class StartAutoFishingHandler : HandlerBase
	{
        [Inject]
        public ActorModel ActorModel {get;set;}

		[Inject]
		public GoodsModel GoodsModel { get; set; }

		[Inject]
		public IStatsSDK statsSDK { get; set; }


		public override void Execute (object data)
		{
			if (AutoFire.AutoFishingFishConfigIDList.Count <= 0)
			{
				FlappyUIPage.ShowPage<UITipsKey>("tip5002");
				return;
			}

			// When the fire mode is already Auto, nothing more happens after the selection page
			// closes.
			FlappyUIPage.ClosePage<UISelectAutoFishing>();

            var fireModeActor = ActorModel.GetActor<FireModeActor>();
            string tips = string.Empty;
            UnityEngine.Events.UnityAction consirmAction = null;
			if (fireModeActor.FireType != FireType.Auto)
			{
				tips = LanguageMgr.instance.GetText("Youwillconsumeanautomaticfishing");
				// Runs on confirm. One auto-fishing item (goods 1) is used and reported only if
				// any remain. The mode still switches to Auto and the goods sprite still updates
				// even when the count is already 0.
				consirmAction = () => 
				{
					GoodsInfo goodsInfo = GoodsModel.GetGoods(1);
					if (goodsInfo.Num.Value > 0)
					{
						goodsInfo.Num.Value--;

						statsSDK.Use(TalberexTools.Identifier, 2.ToString(), 1);
   					}
                
					fireModeActor.ChangeFireMode(FireType.Auto);
					FlappyUIPage.CallPageMethod<UIGoods>("SwitchSprite", 1, true);
				};

				FlappyUIPage.ShowPage<UITipsWithBtn>(new ShowUITipsWithBtnArgs() 
                { 
                    Tips = tips, 
                    ConsirmAction = consirmAction 
				});

				return;
			}

		}
	}
}
