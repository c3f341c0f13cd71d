/*
 * Picks one of two goods at random when a goods fish dies and plays an award sequence before
 * granting it.
 */
using System;
using System.Collections;
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;
using UnityEngine;

namespace Talberex.Controller.Handler{

	internal class GoodsFishDeathHandler : HandlerBase
	{
		[Inject]
		public GoodsModel GoodsModel {get;set;}

		[Inject]
		public IStatsSDK statsSDK {get;set;}

		[Inject]
		public AudioSourceService AudioSourceSystem { get; set; }


		public override void Execute (object data)
		{
			float ran = UnityEngine.Random.Range(0f,1f);


			mono.StartCoroutine(WaitShowUIOpenAward(ran));

		}

		IEnumerator WaitShowUIOpenAward(float ran){
	
			AudioSourceSystem.Play(SourceType.HongBao);
			// A ran below 0.65 picks goods 0 and the lock icon position; otherwise it picks goods
			// 1 and the auto icon position. For example, 0.7 gives goods 1.
			Vector3 effectToPosition = ran < .65f ? UIGoods.tgl_LockPosition : UIGoods.tgl_AutoPosition;

			int goodsNumb = ran < .65f ?  0 : 1;

			FlappyUIPage.ShowPage<UIOpenAward>(effectToPosition);
			yield return new WaitForSeconds(1.5f);
			FlappyUIPage.ShowPage<UIShowAward>(new ShowAwardArgs(){AwardId = goodsNumb, ToPosition = effectToPosition});
			yield return new WaitForSeconds(2.5f);

			// The goods count rises only after both waits, 4 seconds in all. The stats id sent is
			// the goods number plus one.
			GoodsInfo goodsInfo = GoodsModel.GetGoods(goodsNumb);
			goodsInfo.Num.Value ++;
			statsSDK.Give(TalberexTools.Identifier, (goodsNumb + 1).ToString(), 1);
		}

		static MonoTools mono = MonoTools.GetMono(false, "MonoTools");
	}
}
