/*
 * Reports the result of using an item through log output only: stats 0 logs success and any other
 * value logs that items are insufficient. No model or UI changes.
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
    class Do20402Handler : HandlerBase
    {
        [Inject]
        public GoodsModel GoodsModel { get; set; }

        public override void Execute(object data)
        {
            Debug.Log("使用道具结果 Do20402Handler");

            var param = data as EVT;
            // Only stats is read from the payload.
            var obj = param.param_20402;

            if (obj.stats == 0)
            {
                Debug.Log("道具使用成功");
            }
            else
            {
                Debug.Log("道具不足");
            }
        }

    }
}
