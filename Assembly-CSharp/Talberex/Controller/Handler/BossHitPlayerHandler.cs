/*
 * Charges the player a fixed 6 bullets when a boss hits and shows a glass-break popup with that
 * amount at the centre of the screen.
 */
namespace Talberex.Controller.Handler {
using UniRx;
using Talberex.Controller.Handler;
using strange.extensions.injector.api;

using JetBrains.Annotations;
using UnityEngine;
using Flappy;
using Flappy.UI;




internal class BossHitPlayerHandler : HandlerBase
{
	[Inject]
	public ActorModel ActorModel{get;set;}
	
	[Inject]
	public SimulationServer SimulationServer {get;set;}

	[Inject]
	public GameModel GameModel{get;set;}
	

    public override void Execute(object data)
    {
		int fishDecreseBullet = 6;
		// When the charge below does not apply (it would leave no bullet), the popup shows 0.
		if(this.GameModel.RemainBullet - fishDecreseBullet <= 0)
			fishDecreseBullet = 0;

		Vector3 playerPos = new Vector3(Screen.width / 2, Screen.height / 2);
		FlappyUIPage.ShowPage<UIGlassBoom>(playerPos);
        FlappyUIPage.CallPageMethod<UIGlassBoom>("ShowReduceCount", -fishDecreseBullet);

		// This check uses the charge after it may have been zeroed. With RemainBullet 6 the charge
		// becomes 0, 6 - 0 > 0 holds, so UpdateBullet(0) runs and UISelfWeb still opens.
		if(this.GameModel.RemainBullet - fishDecreseBullet > 0)
		{
			AppPlayerData.uinfo.UpdateBullet(fishDecreseBullet);
			FlappyUIPage.ShowPage<UISelfWeb>();
		}
	}
}
}
