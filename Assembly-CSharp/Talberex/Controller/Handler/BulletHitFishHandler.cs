/*
 * Applies a bullet hit to the fish in BulletHitFishArgs at the hit point. Fish whose FishConfId is
 * in ActiveAttackIds also call StartAttack toward a random target.
 */
using Fishing;
using Flappy.UI;
using UnityEngine;
using System.Collections.Generic;

namespace Talberex.Controller.Handler
{
    class BulletHitFishHandler : HandlerBase
    {
        /// <summary>
        /// Fish config ids whose hit also triggers StartAttack.
        /// </summary>
        static List<int> ActiveAttackIds =
            new List<int>() { 1, 5, 7, 8, 9, 10, 11 };
        public BulletHitFishHandler()
        {
        }

        public override void Execute(object data)
        {
            var args = data as BulletHitFishArgs;
            var fish = args.Fish;
            fish.BeHit(args.HitPoint);
            if (ActiveAttackIds.Contains(fish.FishConfId))
            {
                // The int overload excludes 4, so one of centres 0 to 3 is picked and then offset
                // by a random range position.
                int idx = Random.Range(0, 4);
                Vector3 targetPos = FishsActor.GetCenterPosition(idx) + FishsActor.GetRandomRangePosition();
                fish.StartAttack(targetPos);
            }
        }
    }
}
