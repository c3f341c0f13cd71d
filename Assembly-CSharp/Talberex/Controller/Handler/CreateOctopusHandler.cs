/*
 * Unless the game is over, shows UIOctopusCome and places UIBossBorn at the map-camera position of
 * the world point in data.
 */
using Flappy.UI;
using Flappy;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class CreateOctopusHandler : HandlerBase
    {
        [Inject]
        public GameModel GameModel { get; set; }

        public CreateOctopusHandler()
        {
        }

        public override void Execute(object data)
        {
            if (GameModel.GameState == GameState.Over)
            {
                return;
            }
            FlappyUIPage.ShowPage<UIOctopusCome>();

            var pos = (Vector3)data;
            Camera cam = GameObject.Find("MapCamera").GetComponent<Camera>();
            var view = cam.WorldToViewportPoint(pos);
            // Viewport coordinates run 0 to 1 across the MapCamera view; scaling by 354 and
            // subtracting 177 centres them, so (0.5, 0.5) becomes (0, 0) and (1, 1) becomes (177,
            // 177).
            var sizeDelta = view * 354;
            FlappyUIPage.ShowPage<UIBossBorn>(new Vector3(sizeDelta.x - 177, sizeDelta.y - 177, 0));
        }
    }
}
