/*
 * Closes the UIBossBorn page when run. It reads nothing from its data and changes no model,
 * including the injected GameModel.
 */
using UnityEngine;
using UniRx;
using Flappy.UI;
using strange.extensions.implicitBind;
using strange.extensions.signal.impl;
using strange.extensions.context.api;
using strange.extensions.pool.api;
using Flappy;
using strange.framework.api;
using PBMessage;
using strange.extensions.signal.impl;
using UnityEngine.Purchasing;
using Talberex.NetWork;
using UnityEngine.SceneManagement;
using Flappy.Framework.Tools;

namespace Talberex.Controller.Handler
{
    class OctopusDeathHandler  : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }
        public OctopusDeathHandler()
        {
            
        }
        public override void Execute(object data)
        {
            Flappy.UI.FlappyUIPage.ClosePage<UIBossBorn>();
        }
    }
}
