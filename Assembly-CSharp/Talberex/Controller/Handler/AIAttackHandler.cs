/*
 * Resolves an AI player's shot in a room: it turns that player's cannon view, then applies bullet
 * damage to the targeted fish using the offline config. A kill removes the fish from the fish
 * actor and the simulation server and credits the fish's price to the shooter. A fish that
 * survives keeps its reduced life and is marked as hit by that user. BossAttackPlayerHandler only
 * plays the boss-attack sound.
 */
namespace Talberex.Controller.Handler {

using System;
using UniRx;
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using UnityEngine;
using Flappy;
using Flappy.UI;

internal class AIAttackHandler : HandlerBase
{
	[Inject]
	public ActorModel ActorModel{get;set;}
	
	[Inject]
	public SimulationServer SimulationServer {get;set;}

	[Inject]
	public OfflineGameConfig OfflineGameConfig {get;set;}

	[Inject]
	public AIUserModel AIUserModel{get;set;}

	[Inject]
	public RoomModel RoomModel{get;set;}

	public override void Execute (object data)
	{
		var args = data as AIAttackArgs;
		if(args == null){
			return;
		}

		if(RoomModel == null){
			return;
		}

		var uInfo = RoomModel.GetUInfo(args.UserID);
		
		if(uInfo == null){
			return;
		}
		
		// Shots stop once the user's Bullet count reaches 1500. For example, Bullet 1499 leaves 1
		// and the shot goes on, while Bullet 1500 leaves 0 and the method returns.
		var remainBullet = 1500 - uInfo.Bullet;
		if(remainBullet <= 0){
			return;
		}

		//update cannon view
		FlappyUIPage.CallPageMethod<UIMap>(UIMap.UPDATE_OTHER_PLAYER_VIEW, args.UserID, -(int)args.UpdateAngle);

		//damage fish
		var fishActor = this.ActorModel.GetActor<FishsActor>();
		var fish = args.AttackTarget.GetComponentInChildren<OfflineFish>();
		
		
		if(!fish.isUsed){
			return;
		}
		// Fish with config id 22 are never damaged by AI shots.
		if(fish.FishConfId == 22){
			return;
		}
		var fishItem = this.OfflineGameConfig.GetFishItem(fish.FishConfId);
		var cannonActor = this.ActorModel.GetActor<CannonsActor>();
		var bulletItem = this.OfflineGameConfig.GetBulletItemByID(cannonActor.bulletId);
		
		int lifeOut;
		// CalcDamge decides whether the fish dies and writes its remaining life to lifeOut. The
		// bullet's consume cost is then charged whether or not the fish dies.
		bool isDeath = CalcSupporter.CalcDamge(fish, fishItem, bulletItem, out lifeOut);

		//Update bullet
		uInfo.UpdateBullet(bulletItem.consume);
		// Update fish life
		if(isDeath){
			fishActor.RemoveFish(fish.FishId,args.AttackTarget);
			SimulationServer.RemoveFishInfo(fish.FishConfId, fish.FishId);
			
			int wealth = fishItem.price;
			fish.DeathFish();
			uInfo.UpdateWealth(wealth);
			
			if(fish.InView){
				//show gold tip
				FlappyUIPage.CallPageMethod<UIRealTimeRank>("FlutterCointToView", args.UserID, fish.ScreenPos);
			}

		
			// After five seconds the rank page is refreshed from the room's full user list, so it
			// reflects the wealth just added.
			Observable.Timer(TimeSpan.FromSeconds(5)).Subscribe(_ =>{
				FlappyUIPage.CallPageMethod<UIRealTimeRank>("UpdateRank",RoomModel.GetUserInfoList());	
				
			});
			
			

		}else{
			fish.BeOtherHit(args.UserID);

			fish.UpdateFishLife(lifeOut);
		}
		
	}
}

internal class BossAttackPlayerHandler : HandlerBase
{

    [Inject]
    public AudioSourceService AudioSourceSystem { get; set; }

    public override void Execute(object data)
    {
        AudioSourceSystem.Play(SourceType.BossAttack);
    }
}
}
