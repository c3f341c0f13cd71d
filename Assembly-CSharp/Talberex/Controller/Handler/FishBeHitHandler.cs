/*
 * Resolves the local player's bullet landing on a fish, and a net effect plays at the hit point
 * first. If the fish id is known and the fish is in use, damage is computed from the offline
 * config. A kill removes the fish, shows a gold tip, flies coins to the player's rank entry,
 * credits the fish price and refreshes the rank after five seconds. A fish that survives keeps its
 * reduced life.
 */
namespace Talberex.Controller.Handler {

using System;
using UniRx;
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using DG.Tweening;
using UnityEngine;
using Flappy;
using Flappy.UI;

internal class FishBeHitHandler : HandlerBase
{
	[Inject]
	public ActorModel ActorModel{get;set;}
	
	[Inject]
	public SimulationServer SimulationServer {get;set;}

	[Inject]
	public OfflineGameConfig OfflineGameConfig {get;set;}

	[Inject]
	public RoomModel RoomModel{get;set;}

	public override void Execute (object data)
	{
		OnFishBeHitArgs args = data as OnFishBeHitArgs;

		// The net plays even when the fish id is unknown or the fish is not in use.
		FlappyUIPage.CallPageMethod<UIWebs>("PlayWeb", args.Position, this.ActorModel.GetActor<CannonsActor>().bulletId);

		FishsActor fishsActor = ActorModel.GetActor<FishsActor>();

		bool fishFound = fishsActor.fishDictionary.ContainsKey(args.FishID);
		CannonsActor cannonActor = ActorModel.GetActor<CannonsActor>();
		
		
		if(fishFound)
		{
			OfflineFish fish = fishsActor.fishDictionary[args.FishID];
			
			if(!fish.isUsed){
				return;
			}

			FishItem fishItem = OfflineGameConfig.GetFishItem(fish.FishConfId);
			BulletItem bulletItem = OfflineGameConfig.GetBulletItemByID(cannonActor.bulletId);
			
			
			int lifeOut;
			bool isDeath = CalcSupporter.CalcDamge(fish, fishItem, bulletItem, out lifeOut);
			if(isDeath)
			{
				fishsActor.RemoveFish(args.FishID, fish.transform);
				SimulationServer.RemoveFishInfo(fish.FishConfId, args.FishID);
				
				int wealth = fishItem.price;
				fish.DeathFish();

				FlappyUIPage.ShowPage<UIGoldTips>(new ShowUIGoldTipsArgs(){ Wealth = wealth, FishPos = fish.ScreenPos, GlodTipPoolObjName = "GlodTip", zoom = 2f });
 
 
				FlappyUIPage.CallPageMethod<UIRealTimeRank>("FlutterCointToView", AppPlayerData.uinfo.Userid, fish.ScreenPos);

				Observable.Timer(TimeSpan.FromSeconds(5)).Subscribe(_ =>{
					FlappyUIPage.CallPageMethod<UIRealTimeRank>("UpdateRank",RoomModel.GetUserInfoList());	
				});
				
				AppPlayerData.uinfo.UpdateWealth(wealth);
			}else{
				fish.UpdateFishLife(lifeOut);
			}

			// The bullet's consume cost is charged only for a found, in-use fish, after death or
			// damage has been settled.
			AppPlayerData.uinfo.UpdateBullet(bulletItem.consume);
			FlappyUIPage.ShowPage<UISelfWeb>();

		}
    }
}
}
