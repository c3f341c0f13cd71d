/*
 * Closes the gold settlement tips page, then asks for the Lobby scene to load; the data argument
 * is not read.
 */
using Flappy.UI;

namespace Talberex.Controller.Handler
{
    class ConfirmSettleHandler : HandlerBase
    {
        public ConfirmSettleHandler()
        {
        }

        [Inject]
        public RequestLoadSceneSignal RequestLoadScene { get; set; }

        public override void Execute(object data)
        {
            FlappyUIPage.ClosePage<UISettleGoldTips>();
            RequestLoadScene.Dispatch("Lobby");
        }
    }
}
