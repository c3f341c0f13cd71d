/*
 * Charges the player bullets when a fish attacks, with the amount set by the attacking fish's
 * config id, and shows a glass-break popup at the fish's screen position.
 */
namespace Talberex.Controller.Handler {
using UniRx;
using Talberex.Controller.Handler;
using strange.extensions.injector.api;

using JetBrains.Annotations;
using UnityEngine;
using Flappy;
using Flappy.UI;

internal class FishAttackPlayerHandler : HandlerBase
{

	[Inject]
	public ActorModel ActorModel { get; set; }

	[Inject]
	public SimulationServer SimulationServer { get; set; }

	[Inject]
	public GameModel GameModel { get; set; }


	public override void Execute(object data)
	{
		OfflineFish offlineFish = data as OfflineFish;
		int fishDecreseBullet=0;

		// Config id 1 costs 8, ids 2 to 10 cost 6, and every other id costs 4.
		switch (offlineFish.FishConfId)
		{
			case 1:
				fishDecreseBullet = 8;
				break;

			case 2:
				fishDecreseBullet = 6;
				break;

			case 3:
				fishDecreseBullet = 6;
				break;

			case 4:
				fishDecreseBullet = 6;
				break;

			case 5:
				fishDecreseBullet = 6;
				break;

			case 6:
				fishDecreseBullet = 6;
				break;

			case 7:
				fishDecreseBullet = 6;
				break;

			case 8:
				fishDecreseBullet = 6;
				break;

			case 9:
				fishDecreseBullet = 6;
				break;

			case 10:
				fishDecreseBullet = 6;
				break;

			default:
				fishDecreseBullet = 4;
				break;
		}

		// When the charge below does not apply (it would leave no bullet), the popup shows 0.
		if(this.GameModel.RemainBullet - fishDecreseBullet <= 0)
		{
			fishDecreseBullet = 0;
		}

		FlappyUIPage.ShowPage<UIGlassBoom>(offlineFish.ScreenPos);
		FlappyUIPage.CallPageMethod<UIGlassBoom>("ShowReduceCount", -fishDecreseBullet);
		// This check runs after the charge may have been zeroed. A config 3 fish against
		// RemainBullet 5 gives a charge of 6. Since 5 - 6 <= 0, the charge becomes 0, and then 5 -
		// 0 > 0 holds, so UpdateBullet(0) runs and UISelfWeb opens.
		if(this.GameModel.RemainBullet - fishDecreseBullet > 0)
		{
			AppPlayerData.uinfo.UpdateBullet(fishDecreseBullet);
		FlappyUIPage.ShowPage<UISelfWeb>();
		}

	}
}
}
