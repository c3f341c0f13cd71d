/*
 * Switches between Auto, Singlehanded and DoubleHanded control by showing and closing the matching
 * UI pages, then stores the mode in GameModel. Requests are ignored while the game state is CD.
 */
using Flappy;
using Flappy.UI;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class ChangeOperationModeHandler : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }

        public ChangeOperationModeHandler()
        {
        }

        public override void Execute(object data)
        {
            Debug.Log("ChangeOperationModeHandler:");
            if (GameModel.GameState == GameState.CD)
            {
                //cd中禁止切换操作模式
                return;
            }
            // data carries the requested mode as a boxed OperationMode.
            OperationMode mode = (OperationMode)data;
            // Pages change only when the mode differs, so requesting the current mode leaves the
            // UI as it is; the assignment below runs either way.
            if (GameModel.OperationMode != mode)
            {
                switch (mode)
                {
                    // Auto leaves only UIRoundPhone open of the three pages; Singlehanded leaves
                    // only UIOperationTip; DoubleHanded shows both UIClickCannon and
                    // UIOperationTip.
                    case OperationMode.Auto:
                        FlappyUIPage.ClosePage<UIOperationTip>();
                        FlappyUIPage.ShowPage<UIRoundPhone>();
                        FlappyUIPage.ClosePage<UIClickCannon>();
                        break;
                    case OperationMode.Singlehanded:
                        FlappyUIPage.ShowPage<UIOperationTip>();
                        FlappyUIPage.ClosePage<UIRoundPhone>();
                        FlappyUIPage.ClosePage<UIClickCannon>();
                        break;
                    case OperationMode.DoubleHanded:
                        FlappyUIPage.ShowPage<UIClickCannon>();
                        FlappyUIPage.ShowPage<UIOperationTip>();
                        FlappyUIPage.ClosePage<UIRoundPhone>();
                        break;
                    default:
                        break;
                }
            }
            GameModel.OperationMode = mode;
        }
    }
}
