//鱼群剩余时间推送

#region

using strange.extensions.signal.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using Flappy;
using Flappy.UI;
using Flappy.Framework.Tools;
using PBMessage;
using UnityEngine;
using Talberex.NetWork;

#endregion

namespace Talberex.Controller.Handler
{
    class Do20304Handler : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }

        /// <summary>
        /// Stores the fish shoal's remaining time in GameModel and shows it on the game time page,
        /// but only in the Game scene; elsewhere the push is dropped.
        /// </summary>
        public override void Execute(object data)
        {
            //鱼群剩余时间推送
            EVT param = data as EVT;
            EVT.evt_20304 obj = param.param_20304;
            int _surplus = obj.surplus;//剩余时间
            int _consuming = obj.consuming;//重置后消耗剩余时间
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Game"))
            {
                // RemainTime is only set while in Game, so after a scene change it holds the last
                // value received there.
                GameModel.RemainTime = _surplus;
                FlappyUIPage.CallPageMethod<UIGameTime>("UpdateSurplus", _surplus);
            }
        }
    }
}
