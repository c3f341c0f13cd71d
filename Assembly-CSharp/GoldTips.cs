/*
 * Pools the GlodTip labels under this object and gives each money popup to the first label not in
 * use. Start fills the list from the children in order. If every label is busy, GetIdleGoldTip
 * shows nothing for that call.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 魚死的得鋶動畫管理
/// </summary>
public class GoldTips : MonoBehaviour
{
    public static GoldTips instance;//静态实例
    List<GlodTip> coinTextList = new List<GlodTip>();//GlodTip脚本列表
    private void Awake()
    {
        instance = this;//获取本脚本实例
    }

    private void Start()
    {
        for (int i = 0; i < transform.childCount; i++)//循环遍历所有子物体
        {
            coinTextList.Add(transform.GetChild(i).transform.GetComponent<GlodTip>());//将"CoinText"添加入列表
        }
    }

    public void GetIdleGoldTip(int t_wealth, Vector3 fishPosition)//获取当前可用"CoinText"
    {
        for (int i = 0; i < coinTextList.Count; i++)//循环遍历"coinTextList"中所有"CoinText"
        {
            if (!coinTextList[i].isUsed)//如果"CoinText"未启用
            {
                coinTextList[i].UsedCoinText(t_wealth, fishPosition);//在"CoinText"上播放金币动画
                // Stopping here means each call uses exactly one label.
                break;
            }
        }
    }

}
