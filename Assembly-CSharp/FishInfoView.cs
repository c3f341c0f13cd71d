/*
 * Grow-on-demand pool of FishLifePriceView overlays parented under this object. It is shared by
 * all fish, and its detail switch applies to overlays that are in use.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 鱼的名字和价格的父类界面
/// </summary>
public class FishInfoView : MonoBehaviour
{
	[SerializeField]
	private GameObject fishLifePriceObj;					//鱼的名价预制体
	public static FishInfoView Instance;					//句柄
	private List<FishLifePriceView> fishLifePriceInfoList = new List<FishLifePriceView>();//所有的预制体
	private void Awake()
	{
		Instance = this;
	}
	
	/// <summary>
	/// 切换详细信息
	/// </summary>
	/// <param name="isOn"></param>
	public void SwitchDetailed(bool isOn)
	{
		// Free overlays are skipped, and Init sets their detail state when they are next used.
		fishLifePriceInfoList.ForEach(delegate (FishLifePriceView info)
		{
			if (info.isUsed)
			{
				info.SwitchInfo(isOn);
			}
		});
	}

	/// <summary>
	/// 获取空闲的名价
	/// </summary>
	/// <returns></returns>
	public FishLifePriceView GetIdleInfo()
	{
		// Returns the first free overlay without marking it. The caller's Init sets isUsed.
		foreach (FishLifePriceView info in fishLifePriceInfoList)
		{
			if (!info.isUsed)
			{
				return info;
			}
		}

		// Only when every overlay is busy is a new one created and kept in the list.
		GameObject newObj = Instantiate(fishLifePriceObj, transform);
		FishLifePriceView fishLifePriceInfo = newObj.transform.GetComponent<FishLifePriceView>();
		fishLifePriceInfoList.Add(fishLifePriceInfo);
		return fishLifePriceInfo;
	}
}
