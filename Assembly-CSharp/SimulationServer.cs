using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The fish supply of the offline game, in place of the game server: it hands out fish of the
/// game config (ids, routes, life) and keeps a record of the fish that are swimming, by config id,
/// until they are caught.
/// </summary>
public class SimulationServer
{
    #region Variable
    [Inject]
    public OfflineGameConfig OfflineGameConfig { get; set; }

    /// <summary>
    /// The ids of the swimming fish, by fish config id.
    /// </summary>
    private Dictionary<int, List<int>> fishIdDictionary = new Dictionary<int, List<int>>();

    /// <summary>
    /// The id the next fish gets; ids start at 1 in each round.
    /// </summary>
    private int nextFishId = 1;
    #endregion

    #region Function
    /// <summary>
    /// Forgets the fish of the last round, so a new round starts with no fish and ids from 1.
    /// </summary>
    public void Clear()
    {
        fishIdDictionary.Clear();
        nextFishId = 1;
    }

    /// <summary>
    /// Hands out count new fish of one config, each on a random route that the config does not
    /// ignore, with the config's full life, and records them as swimming. An unknown config id
    /// gives none.
    /// </summary>
    public List<FishInfo> DispenseFish(int configId, int count)
    {
        List<FishInfo> fishInfos = new List<FishInfo>();
        FishItem fishItem = OfflineGameConfig.GetFishItem(configId);
        if (fishItem == null)
        {
            Debug.Log(configId + ": fish config is not exist.");
            return fishInfos;
        }

        if (!fishIdDictionary.ContainsKey(configId))
        {
            fishIdDictionary.Add(configId, new List<int>());
        }

        int[] ignore = fishItem.routeIgnore == null ? new int[0] : fishItem.routeIgnore.ToArray();
        for (int i = 0; i < count; i++)
        {
            RouteItem route = OfflineGameConfig.GetRouteByID(OfflineGameConfig.GetRandomRoute(ignore));
            FishInfo fishInfo = new FishInfo
            {
                FishId = nextFishId++,
                FishConfId = configId,
                RouteConfId = route.id,
                Postion = new XYZ(route.p.x, route.p.y, route.p.z),
                Rotation = new XYZ(route.r.x, route.r.y, route.r.z),
                // The route's scale is picked between its min and max, both included.
                Scale = new XYZ(Random.Range(route.s.x.min, route.s.x.max + 1), 1, Random.Range(route.s.z.min, route.s.z.max + 1)),
                RotationY = Random.Range(0, 360),
                LifeValue = fishItem.life,
                BirthTime = 0
            };
            fishIdDictionary[configId].Add(fishInfo.FishId);
            fishInfos.Add(fishInfo);
        }
        return fishInfos;
    }

    /// <summary>
    /// A new wave when fewer fish than the config's min swim: nextStart configs, picked at random
    /// among those below their limit, are each filled up to their limit, never past max fish in
    /// all. Returns no fish while at least min swim.
    /// </summary>
    public List<FishInfo> DispenseFishWave()
    {
        List<FishInfo> fishInfos = new List<FishInfo>();
        if (FishCount >= OfflineGameConfig.MinFishsCount)
        {
            return fishInfos;
        }

        List<FishItem> fishItems = OfflineGameConfig.FishItemDict.Values
            .Where(item => item.limit > 0 && SwimCount(item.id) < item.limit)
            .OrderBy(item => Random.value)
            .Take(Mathf.Max(1, OfflineGameConfig._config.nextStart))
            .ToList();
        foreach (FishItem fishItem in fishItems)
        {
            int count = Mathf.Min(fishItem.limit - SwimCount(fishItem.id), OfflineGameConfig.MaxFishsCount - FishCount);
            if (count <= 0)
            {
                break;
            }
            fishInfos.AddRange(DispenseFish(fishItem.id, count));
        }
        return fishInfos;
    }

    /// <summary>
    /// Takes a caught fish off the record.
    /// </summary>
    public void RemoveFishInfo(int configId, int fishId)
    {
        if (fishIdDictionary.ContainsKey(configId))
        {
            fishIdDictionary[configId].Remove(fishId);
        }
    }

    /// <summary>
    /// The number of swimming fish, of all configs.
    /// </summary>
    private int FishCount
    {
        get { return fishIdDictionary.Values.Sum(ids => ids.Count); }
    }

    private int SwimCount(int configId)
    {
        return fishIdDictionary.ContainsKey(configId) ? fishIdDictionary[configId].Count : 0;
    }
    #endregion
}
