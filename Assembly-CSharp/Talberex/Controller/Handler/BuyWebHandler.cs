/*
 * Buys nets with coins. data is the count as a boxed int, and each net costs 10 from
 * SubmarineModel.RecordWealth.
 */
using UnityEngine;
using Talberex.Controller.Handler;
using Flappy.UI;
using strange.extensions.injector.api;
using UniRx;

namespace Talberex.Controller.Handler
{
    class BuyWebHandler : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }
        
        [Inject]
        public SubmarineModel SubmarineModel { get; set; }

        public override void Execute(object data)
        {
            int count = (int)data;
            int needmoney = count * 10;

            // For example, a count of 3 needs 30. With RecordWealth 25 nothing is spent and a
            // short-of-gold tip flies away instead.
            if(SubmarineModel.RecordWealth.Value >= needmoney)
            {
                SubmarineModel.RecordWealth.Value -= needmoney;

                // The count is passed negated, the opposite sign from the per-shot charges in the
                // other handlers, and BuyWebCount grows by the same count.
                AppPlayerData.uinfo.UpdateBullet(-count);
                AppPlayerData.uinfo.BuyWebCount += count;

                FlappyUIPage.CallPageMethod<UIBuyWeb>("UpdateMaxBuyWebCount", -count);
                FlappyUIPage.ClosePage<UIBuyWeb>();
                FlappyUIPage.ShowPage<UISelfWeb>();
            }
            else
            {
                FlappyUIPage.ShowPage<UITipsKeyFlyAway>("beshortofgoldcoins");//Tips					
            }
        }
    }
}
