/*
 * Spawns one scripted attacking fish that flies from in front of the camera toward it and dies on
 * arrival. The handler's data is not used, and each call creates another fish.
 */
using Flappy.Framework.Tools;
using PBMessage;
using UnityEngine;

namespace Talberex.Controller.Handler
{
    class GameStartCountdownHandler : HandlerBase
    {
        public GameStartCountdownHandler()
        {

        }

        public override void Execute(object data)
        {
            FirstAttackFish();
        }

        void FirstAttackFish()
        {
            var cID = RandomExtention.RandomRange(5, 12, new int[] { 6 });
            // Uses fixed values: FishId 10000000, LifeValue 30000, route 1, and default position,
            // rotation and scale. Position and rotation are then set directly on the transform
            // below.
            FishInfo info = new FishInfo()
            {
                LifeValue = 30000,
                FishId = 10000000,
                FishConfId = cID,
                RouteConfId = 1,
                Postion = new XYZ(),
                Rotation = new XYZ(),
                Scale = new XYZ()
            };
            var fish = Fishs.instance.CreateAttackFish(info, false);
            fish.StartAttack();
            // forward is a unit direction, so the fish is placed 30 units from the world origin
            // along the camera's view direction, not 30 units from the camera.
            fish.transform.position = Camera.main.transform.forward * 30f;
            fish.transform.LookAt(Camera.main.transform.position);
            fish.name = "FirstAttackFish";
            var movement = fish.gameObject.AddComponent<Movement>();
            movement.MoveTo(Camera.main.transform.position, 12f, () =>
            {
                // move to the camera
                Debug.Log("=========================================Crash_Fish");
                fish.DeathFish();
            });
        }
    }
}
