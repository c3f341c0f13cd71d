/*
 * Handles the result of watching an ad. On stats 0 it refreshes user info, reopens the user-info
 * page if the Lobby is still active, and shows the reward amount. On stats 1 it shows the daily
 * limit tip. Other stats values do nothing.
 */
#region

using strange.extensions.signal.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Flappy;
using Flappy.UI;
using Flappy.Framework.Tools;
using PBMessage;
using Talberex.NetWork;
using UnityEngine;

#endregion

namespace Talberex.Controller.Handler
{
    class Do20401Handler : HandlerBase
    {
        [Inject]
        public GoodsModel GoodsModel { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("观看广告结果 Do20401Handler");

            var param = data as EVT;
            var obj = param.param_20401;

            if (obj.stats == 0)
            {
                User.instance.StartGetUserInfo(() =>
                {                    
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Lobby"))
                    {
                        FlappyUIPage.ShowPage<UIUserInfo>();
                    }
                });
                // The amount shown is the num of the first goods entry whose no is 0, turned into
                // text.
                FlappyUIPage.ShowPage<UIDisplayADResult>(obj.goods.Find(n => n.no == 0).num.ToString());
            }
            else if (obj.stats == 1)
            {
                FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Theviewinglimithasbeenreachedtoday");
                Debug.Log("今日已达观看上限");
            }

        }



    }
}
