using UnityEngine;
using UniRx;
using Flappy.UI;
using strange.extensions.implicitBind;
using strange.extensions.signal.impl;
using strange.extensions.context.api;
using strange.extensions.pool.api;
using PBLog;
using Flappy;
using Flappy.Bundle;
using strange.framework.api;
using Flappy.Framework.Async;
using PBMessage;
using Flappy.Framework.Updater;
using strange.extensions.signal.impl;
using UnityEngine.Purchasing;
using Flappy.Framework.Async.Task;
using Talberex.NetWork;
using UnityEngine.SceneManagement;
using Flappy.Analytics;
using Flappy.Framework.Tools;

namespace Talberex.Controller.Handler
{
    /// <summary>
    /// Handles the octopus boss dying by closing the boss-born banner page.
    /// </summary>
    class OctopusDeathHandler  : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }
        public OctopusDeathHandler()
        {
            
        }
        public override void Execute(object data)
        {
            // Closing is done whether or not the page is open; the injected GameModel is not
            // touched here.
            Flappy.UI.FlappyUIPage.ClosePage<UIBossBorn>();
        }
    }
}
