/*
 * Pools Fish objects per config id and starts them from FishInfo records. CreateAllFish places
 * every fish in the room without moving it, and AllFishStartMove starts all registered fish
 * afterwards. fishDictionary maps server fish ids to live fish, and Fish.DeathFish removes its own
 * entry. Init kills every pooled fish and clears configDictionary so a new round can start.
 */
using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;

/// <summary>
/// 鱼管理类
/// </summary>
public class Fishs : MonoBehaviour
{
	//自身查询id的实例
	public static Fishs instance;
	//玻璃的距离
	internal float glassFar;
	//每种鱼的模板
	private Dictionary<int, GameObject> parentDictionary = new Dictionary<int, GameObject>();
	//每种鱼的对象池
	private Dictionary<int, List<Fish>> fishObjectPool = new Dictionary<int, List<Fish>>();
	//在场的鱼
	public Dictionary<int, Fish> fishDictionary = new Dictionary<int, Fish>();
	/// <summary>
	/// Transforms of fish created per config id since the last Init.
	/// </summary>
	public Dictionary<int, List<Transform>> configDictionary = new Dictionary<int, List<Transform>>();

	[Inject]
	public RoomModel RoomModel { get; set; }

	private void Awake()
	{
		instance = this;
		// The glass distance is half the x scale of the camera's "Glass" child. It is compared
		// against screen-space depth in Fish.InSide.
		glassFar = Camera.main.transform.Find("Glass").transform.localScale.x * 0.5f;
	}

	//初始化对象池
	private void Start()
	{
		((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
		for (int i = 0; i < transform.childCount; i++)
		{
			List<Fish> pool = new List<Fish>();
			for (int j = 0; j < transform.GetChild(i).transform.childCount; j++)
			{
				pool.Add(transform.GetChild(i).GetChild(j).GetComponent<Fish>());
			}
			// Child names must parse as config ids. The first child of each group serves as the
			// clone template.
			int confId = int.Parse(transform.GetChild(i).transform.name);
			parentDictionary.Add(confId, transform.GetChild(i).GetChild(0).gameObject);
			fishObjectPool.Add(confId, pool);
		}
	}


	/// <summary>
	/// 创建一批鱼，所有鱼都根据预设数据行走
	/// </summary>
	public void CreateAllFish()
	{
		foreach (FishInfo fishInfo in this.RoomModel.fishInfoDictionary.Values)
		{
			// Passing false places each fish on its path without moving it until StartMove or
			// AllFishStartMove.
			Create(fishInfo, false);
		}
	}

	/// <summary>
	/// 创建一条鱼
	/// </summary>
	/// <param name="fishInfo">所创建鱼的相关信息</param>
	/// <param name="move">状态</param>
	public void Create(FishInfo fishInfo, bool move)
	{
		Fish fish = GetIdleFish(fishInfo.FishConfId);
		if (fish == null)
		{
			// A config id without a pool produces no fish and no error.
			return;
		}
		if (!configDictionary.ContainsKey(fishInfo.FishConfId))
		{
			configDictionary.Add(fishInfo.FishConfId, new List<Transform>());
		}
		// The transform is appended every time, even when the same fish object is reused.
		configDictionary[fishInfo.FishConfId].Add(fish.transform);

		// Speed, life and price come from the type's configuration, while the current life comes
		// from the FishInfo record. The overlay shows their ratio.
		int speed = GameConfig.ConfigDictionary[fishInfo.FishConfId].Speed;
		int totalLifeValue = GameConfig.ConfigDictionary[fishInfo.FishConfId].Life;
		int price = GameConfig.ConfigDictionary[fishInfo.FishConfId].Price;
		int fishId = fishInfo.FishId;
		int fishLife = fishInfo.LifeValue;
		SWS.PathManager path = Routes.instance.GetPath(fishInfo.Postion, fishInfo.Rotation, fishInfo.Scale, fishInfo.RotationY, fishInfo.RouteConfId);
		int birthTime = fishInfo.BirthTime;
		fish.Init(speed, totalLifeValue, price, fishId, fishLife, path, move, birthTime);

		// If the id is already present, the existing entry stays and the new fish is not
		// registered.
		if (!fishDictionary.ContainsKey(fishInfo.FishId))
		{
			fishDictionary.Add(fishInfo.FishId, fish);
		}
	}

	/// <summary>
	/// Same steps as Create, but returns the fish to the caller.
	/// </summary>
	public Fish CreateAttackFish(FishInfo fishInfo, bool move)
	{
		Fish fish = GetIdleFish(fishInfo.FishConfId);
		if (!configDictionary.ContainsKey(fishInfo.FishConfId))
		{
			configDictionary.Add(fishInfo.FishConfId, new List<Transform>());
		}
		configDictionary[fishInfo.FishConfId].Add(fish.transform);

		int speed = GameConfig.ConfigDictionary[fishInfo.FishConfId].Speed;
		int totalLifeValue = GameConfig.ConfigDictionary[fishInfo.FishConfId].Life;
		int price = GameConfig.ConfigDictionary[fishInfo.FishConfId].Price;
		int fishId = fishInfo.FishId;
		int fishLife = fishInfo.LifeValue;
		SWS.PathManager path = Routes.instance.GetPath(fishInfo.Postion, fishInfo.Rotation, fishInfo.Scale, fishInfo.RotationY, fishInfo.RouteConfId);
		int birthTime = fishInfo.BirthTime;
		fish.Init(speed, totalLifeValue, price, fishId, fishLife, path, move, birthTime);

		if (!fishDictionary.ContainsKey(fishInfo.FishId))
		{
			fishDictionary.Add(fishInfo.FishId, fish);
		}

		return fish;
	}

	/// <summary>
	/// 获取空闲的鱼
	/// </summary>
	/// <param name="fishConfId">鱼配置ID</param>
	private Fish GetIdleFish(int fishConfId)
	{
		if (!this.fishObjectPool.ContainsKey(fishConfId))
		{
			return null;
		}
		for (int i = 0; i < this.fishObjectPool[fishConfId].Count; i++)
		{
			// Pool entries are kept in creation order, so the earliest free fish is reused first.
			if (!fishObjectPool[fishConfId][i].GetComponent<Fish>().isUsed)
			{
				return this.fishObjectPool[fishConfId][i];
			}
		}

		GameObject prefab = this.parentDictionary[fishConfId];
		Transform parent = transform.Find(fishConfId.ToString()).transform;
		// The pool grows by cloning the template into the group named after the config id.
		GameObject newObj = GameObject.Instantiate(prefab, parent);
		Fish fish = newObj.GetComponent<Fish>();
		this.fishObjectPool[fishConfId].Add(fish);
		return fish;
	}

	public void Init()
	{
		foreach (List<Fish> fishList in fishObjectPool.Values)
		{
			foreach (Fish fish in fishList)
			{
				// Runs DeathFish on every pooled fish, used or free. This also removes each one
				// from fishDictionary.
				fish.DeathFish();
			}
		}

		configDictionary.Clear();
	}

	public void AllFishStartMove()
	{
		// Only fish registered in fishDictionary are started.
		foreach (Fish fish in fishDictionary.Values)
		{
			fish.StartMove();
		}
	}
}
