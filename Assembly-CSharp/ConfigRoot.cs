/*
 * Serializable classes that mirror a configuration tree of bullets, fish, routes and per-platform
 * resources. OfflineGameConfig takes a ConfigRoot through LoadConfig, copies the time and the min
 * and max fish counts, keeps the bullet and route lists, and indexes fish by id. After that it
 * answers id lookups and random route picks, so LoadConfig has to run before any of these are
 * used.
 */
using System.Collections.Generic;
using System.Linq;


[System.Serializable]
public class BulletItem
{
	public int id;
	public int consume;
	public int hurt;
	/// <summary>
	/// Percentage that scales the kill chance in CalcSupporter; hurt is the damage reported when
	/// that roll fails.
	/// </summary>
	public int aim;
}

[System.Serializable]
public class FishItem
{
	public int id;
	public string name;
	/// <summary>
	/// Percentage; CalcSupporter divides it by 100 and uses it as the base of the kill-chance
	/// power.
	/// </summary>
	public double chance;
	public int price;
	public int speed;
	public int life;
	public int limit;
	public List<int> routeIgnore;
}

[System.Serializable]
public class RoutePosition
{
	public int x;
	public int y;
	public int z;
}

[System.Serializable]
public class RouteRotation
{
	public int x;
	public int y;
	public int z;
}

[System.Serializable]
public class ScaleRangeX
{
	public int max;
	public int min;
}

[System.Serializable]
public class ScaleRangeZ
{
	public int max;
	public int min;
}

[System.Serializable]
public class RouteScale
{
	public ScaleRangeX x;
	public ScaleRangeZ z;
}

[System.Serializable]
public class RouteItem
{
	public int id;
	public RoutePosition p;
	public RouteRotation r;
	public RouteScale s;
}

[System.Serializable]
public class U3dResAndroidItem
{
	public string name;
	public int version;
	public int gvu;
	public int gvl;
}

[System.Serializable]
public class U3dResIOSItem
{
	public string name;
	public int version;
	public int gvu;
	public int gvl;
}

[System.Serializable]
public class ConfigRoot
{
	public int max;
	public int min;
	public int time;
	public int initBullet;
	public int startLimit;
	public int initGold;
    public int useGold;
    public List<int> allowCount;
    /// <summary>
    /// 下轮几类鱼同时出现
    /// </summary>
    public int nextStart;
	public List<BulletItem> bullet;
	public List<FishItem> fish;
	public List<RouteItem> route;
	public List<U3dResAndroidItem> u3dResAndroid;
	public List<U3dResIOSItem> u3dResIOS;
}

public class OfflineGameConfig
{
    public int timer;
    public static int initBullet;

    public ConfigRoot _config;
    /// <summary>Determine the number of cycles required to start new fish species</summary>
    public int MinFishsCount;
    /// <summary>When the total number of fish are greater than this value, reduce the initial fish</summary>
    public int MaxFishsCount;

    public List<BulletItem> BulletItemList = new List<BulletItem>();
    public Dictionary<int, FishItem> FishItemDict = new Dictionary<int, FishItem>();
    public List<RouteItem> RouteItemList = new List<RouteItem>();

    public void LoadConfig(ConfigRoot config)
    {
        this._config = config;
        timer = config.time;
        MinFishsCount = config.min;
        MaxFishsCount = config.max;

        // These take the config's own list instances, replacing the empty defaults.
        BulletItemList = config.bullet;
        RouteItemList = config.route;
        foreach (var item in config.fish)
        {
            // Dictionary.Add throws on a duplicate fish id, and FishItemDict is never cleared
            // here, so loading the same fish twice also throws.
            FishItemDict.Add(item.id, item);
        }
    }

    /// <summary> Pick a random route, excluding the given routes </summary>
    public int GetRandomRoute(params int[] ignore)
    {
        var keys = RouteItemList.Select(item => item.id);
        // Except drops ignored ids and duplicates; for example, routes 1,2,3 with ignore 2 leave
        // {1,3} to pick from.
        var route = keys.Except(ignore).ToArray();
        return RandomTools.RandomPick(route);
    }

    public RouteItem GetRouteByID(int routeID)
    {
        // First throws InvalidOperationException when no route has this id; GetBulletItemByID
        // behaves the same way.
        return RouteItemList.First(item => item.id == routeID);
    }

    public BulletItem GetBulletItemByID(int bulletID)
    {
        return BulletItemList.First(item => item.id == bulletID);
    }

    public FishItem GetFishItem(int fishConfigID)
    {
        // Unlike the route and bullet lookups, an unknown fish id yields null instead of throwing.
        if (FishItemDict.ContainsKey(fishConfigID))
        {
            return FishItemDict[fishConfigID];
        }
        return null;
    }
}
