/*
 * Sends attacking fish on a timer. UpdateTime, called with an elapsed time count, first drops fish
 * no longer in use. If fewer than the minimum remain and the time is a multiple of a random
 * interval, it dispenses one attack fish from the simulation server. That fish starts at a random
 * point in one of four areas, and the interval is then redrawn. Nothing is added once the live
 * count reaches the maximum.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Flappy.Framework.Tools;

public class AggressivefishsActor : EventActor
{
    private List<OfflineFish> aggressiveFishList;
    private int dispenseAttackFishInterval; //派发攻击鱼的时间间隔
    private int minFishNum; //怪物鱼的最少数量
    private int maxFishNum;//怪物鱼的最多数量

    [Inject]
    public SimulationServer SimulationServer { get; set; }
    [Inject]
    public ActorModel ActorModel { get; set; }
    [Inject]
    public ConfigModel ConfigModel { get; set; }
    public override void Initialize()
    {
        minFishNum = ConfigModel.GetConfig<ConstantsConfigs>().ConstantsList[6].num;
        maxFishNum = ConfigModel.GetConfig<ConstantsConfigs>().ConstantsList[5].num;

        // Random.Range with ints excludes the upper bound, so the interval is 10 to 19; time %
        // interval is 0 once in each such span, for example at 0, 13 and 26 when it is 13.
        dispenseAttackFishInterval = Random.Range(10, 20);

        aggressiveFishList = new List<OfflineFish>();
    }

    public void UpdateTime(int time)
    {
        aggressiveFishList = aggressiveFishList.Where(fish => fish.isUsed).ToList();
        //如果攻击的怪物数量大于等于max 不在派发
        if (aggressiveFishList.Count >= maxFishNum)
            return;

        if (aggressiveFishList.Count < minFishNum && time % dispenseAttackFishInterval == 0)
        {
            Debug.Log("=================================aggressive attack");
            aggressiveFishList.AddRange(DispenseAttackFish());
            dispenseAttackFishInterval = Random.Range(10, 20);
        }
    }

    private List<OfflineFish> DispenseAttackFish()
    {
        int randomAreaIndex = Random.Range(0, 4);

        Vector3 areaPosition = FishsActor.GetCenterPosition(randomAreaIndex);
        Vector3 randomPositionInArea = FishsActor.GetRandomRangePosition();

        // Config IDs 5 to 11 except 6, one fish, starting at and attacking the same point.
        return CreateAttackFishs(5, 11, 1,  areaPosition + randomPositionInArea, areaPosition + randomPositionInArea, 6);
    }

    private List<OfflineFish> CreateAttackFishs(int configMin, int configMax, int count, Vector3 originAttackPosition, Vector3 originPos, params int[] ignore)
    {
        int randomConfigID = RandomExtention.RandomRange(configMin, configMax + 1, ignore);
        List<FishInfo> fishInfos = SimulationServer.DispenseFish(randomConfigID, count);
        FishsActor actor = ActorModel.GetActor<FishsActor>();
        List<OfflineFish> result = new List<OfflineFish>();
        foreach (var fishInfo in fishInfos)
        {
            OfflineFish fish = actor.Create(fishInfo, StateID.Init, Transition.Init);
            // Create may return no fish; only created ones are placed, told to attack and counted.
            if (fish)
            {
                fish.transform.position = originPos;
                fish.StartAttack(originAttackPosition);
                result.Add(fish);
            }
        }
        return result;
    }
}
