using System;
using Flappy.UI;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using SWS;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Fish action handling
/// </summary>
public class FishsActor : EventActor
{
    [SerializeField]
    Transform fishsTransform;                                           // fish container
    [SerializeField]
    FishRoutes fishsRoute;

    /// <summary> Parent nodes for Quick access fish </summary>
    Dictionary<int, GameObject> parentDictionary = new Dictionary<int, GameObject>();

    /// <summary> Pool of fish objects per fish number </summary>
    Dictionary<int, List<OfflineFish>> fishObjectPool = new Dictionary<int, List<OfflineFish>>();

    // fish
    public Dictionary<int, OfflineFish> fishDictionary = new Dictionary<int, OfflineFish>();
    /// <summary> Key: fish number, value: fish array</summary>
    public Dictionary<int, List<Transform>> configDictionary = new Dictionary<int, List<Transform>>();
    /// <summary> Game configuration </summary>
    [Inject]
    public OfflineGameConfig OfflineGameConfig { get; set; }

    [Inject]
    public ActorModel ActorModel { get; set; }
    [Inject]
    public GameModel GameModel { get; set; }

    /// <summary>
    /// Each child of fishsTransform must be named with an integer fish config number, or int.Parse
    /// throws. Its first child is the prefab that is cloned for that number.
    /// </summary>
    public override void Initialize()
    {
        for (int i = 0; i < fishsTransform.childCount; i++)
        {
            int key = int.Parse(fishsTransform.GetChild(i).transform.name);
            parentDictionary.Add(key, fishsTransform.GetChild(i).GetChild(0).gameObject);

            // A duplicate child name is skipped here, but parentDictionary.Add above has already
            // thrown for it.
            if (!fishObjectPool.ContainsKey(key))
            {
                fishObjectPool.Add(key, new List<OfflineFish>());
            }
        }

        fishsRoute.Init(OfflineGameConfig.RouteItemList);
    }

    /// <summary>
    /// Create fish
    /// </summary>
    public OfflineFish Create(FishInfo fishInfo, StateID state = StateID.Init, Transition transition = Transition.Init)
    {
        //Get a fish object to reuse
        OfflineFish fish = GetIdleFish(fishInfo.FishConfId);

        // Returns null only when the config number has no pool node. A fish config that is missing
        // from FishItemDict throws on the lookups below instead.
        if (fish == null)
        {
            Debug.Log(fishInfo.FishConfId + ": GetIdleFish fail");
            return null;
        }

        //speed
        int speed = OfflineGameConfig.FishItemDict[fishInfo.FishConfId].speed;
        //Blood volume
        int life = OfflineGameConfig.FishItemDict[fishInfo.FishConfId].life;
        //Coins
        int goldValue = OfflineGameConfig.FishItemDict[fishInfo.FishConfId].price;
        //fish id
        int fishId = fishInfo.FishId;

        int lifeValue = fishInfo.LifeValue;

        //Get fish movement trajectory, random trajectory
        PathManager path = fishsRoute.GetPath(fishInfo.Postion, fishInfo.Rotation, fishInfo.Scale,
            fishInfo.RotationY, fishInfo.RouteConfId);
        int BirthTime = fishInfo.BirthTime;

        //Create
        fish.Create(speed, life, goldValue, fishId, lifeValue, path, BirthTime, GameModel.IsDetailed, state, transition);

        // A transform is appended on every Create, even when the pooled fish is being reused.
        // RemoveFish must therefore run on each fish's exit, or the list grows with stale entries.
        if (!configDictionary.ContainsKey(fishInfo.FishConfId))     // Reference during automatic firing
        {
            configDictionary.Add(fishInfo.FishConfId, new List<Transform>());
        }
        configDictionary[fishInfo.FishConfId].Add(fish.transform);                       //Add to the fish number list

        // If the FishId is already present, the old entry is kept and this fish is not registered
        // for hit lookup.
        if (!fishDictionary.ContainsKey(fishInfo.FishId))                           //Collision detection
        {
            fishDictionary.Add(fishInfo.FishId, fish);
        }
        return fish;
    }

    /// <summary>
    ///  Get an idle child object from the pool
    /// </summary>
    private OfflineFish GetIdleFish(int fishConfId)
    {
        // The pool node must exist
        if (!fishObjectPool.ContainsKey(fishConfId))
            return null;

        // Reuse is decided only by isUsed. The pool grows without bound when every fish in it is
        // in use.
        for (int i = 0; i < fishObjectPool[fishConfId].Count; i++)      //Search the pool for an idle child
        {
            if (!fishObjectPool[fishConfId][i].GetComponent<OfflineFish>().isUsed)
            {
                return fishObjectPool[fishConfId][i];
            }
        }

        //No idle children Create a new child
        GameObject prefab = parentDictionary[fishConfId];

        // The new clone is parented under the node that is named by the config number, and found
        // by that name.
        Transform parent = transform.Find("Fishs/" + fishConfId);

        GameObject fish = Instantiate(prefab, parent);
        OfflineFish fishobj = fish.GetComponent<OfflineFish>();
        fishobj.Init();
        fishObjectPool[fishConfId].Add(fishobj);
        return fishobj;
    }

    /// <summary>
    /// Switch Details
    /// </summary>
    /// <param name="isOn"></param>
    public void SwitchDetails(bool isOn)
    {
        foreach (var fish in fishDictionary.Values)
        {
            fish.SwitchDetail(isOn);
        }
    }

    /// <summary>
    /// Clears the pools themselves, not only the fish in them. After this, GetIdleFish returns null
    /// for every config until Initialize runs again.
    /// </summary>
    public void ClearFishs()
    {
        foreach (List<OfflineFish> fishList in fishObjectPool.Values)
        {
            foreach (OfflineFish fish in fishList)
            {
                fish.Clear();
            }
        }

        fishObjectPool.Clear();
        parentDictionary.Clear();
        fishDictionary.Clear();
        configDictionary.Clear();
    }

    private void OnFishBeHit(OnFishBeHitArgs args)
    {
        Handle("FishBeHit", args);
    }

    /// <summary>
    /// Only the first list that holds target is changed. A transform is expected to sit under one
    /// config number.
    /// </summary>
    public void RemoveFish(int fishId, Transform target)
    {
        fishDictionary.Remove(fishId);
        foreach (var item in configDictionary.Values)
        {
            if (item.Contains(target))
            {
                item.Remove(target);
                return;
            }
        }
    }


    /// <summary>
    /// Obtain three-dimensional position through the distribution between significant area
    /// </summary>
    /// <returns></returns>
    public static Vector3 GetRandomRangePosition()
    {
        float x = UnityEngine.Random.Range(-10, 10f);
        float y = UnityEngine.Random.Range(-3.5f, 3.5f);
        float z = UnityEngine.Random.Range(-10, 10f);
        return new Vector3(x, y, z);
    }

    /// <summary>Get a valid spawn point in the center</summary>
    public static Vector3 GetCenterPosition(int randomDir)
    {
        // An index outside 0 to 3 returns the origin.
        Vector3 position = Vector3.zero;
        switch (randomDir)
        {
            case 0:
                position = new Vector3(-20, 0, 20); break;
            case 1:
                position = new Vector3(20, 0, 20); break;
            case 2:
                position = new Vector3(20, 0, -20); break;
            case 3:
                position = new Vector3(-20, 0, -20); break;
            default:
                break;
        }
        return position;
    }
}
