/*
 * Keeps the counts of two goods, numbered 0 and 1, in reactive properties and stores them in
 * PlayerPrefs under "Goods" plus the number. Initialize loads both counts, registers them, and
 * subscribes to each. After that, any change writes every count back through Save.
 */
using System.Collections.Generic;
using UniRx;
using UnityEngine;

public class GoodsModel
{
    public Dictionary<int, GoodsInfo> GoodsInfoDict { get; private set; }

    public readonly string GoodsKey = "Goods";

    private void Delete()
    {
        // Removes the stored counts for both goods, "Goods0" and "Goods1".
        PlayerPrefs.DeleteKey(GoodsKey + 0);
        PlayerPrefs.DeleteKey(GoodsKey + 1);
    }

    public void Initialize()
    {
        GoodsInfoDict = new Dictionary<int, GoodsInfo>();

        var goodInfo_Cannon = new GoodsInfo();
        goodInfo_Cannon.No = 0;
        goodInfo_Cannon.Num.Value = PlayerPrefs.GetInt(GoodsKey + goodInfo_Cannon.No, 0);
        AddGoodsInfo(goodInfo_Cannon.No, goodInfo_Cannon);

        var goodInfo_skill = new GoodsInfo();
        goodInfo_skill.No = 1;
        goodInfo_skill.Num.Value = PlayerPrefs.GetInt(GoodsKey + goodInfo_skill.No, 0);
        AddGoodsInfo(goodInfo_skill.No, goodInfo_skill);

        // A UniRx ReactiveProperty sends its current value when subscribed, so Save runs right
        // away and writes the loaded counts back.
        goodInfo_Cannon.Num.Subscribe(_ =>
        {
            Save();
        });
        goodInfo_skill.Num.Subscribe(_ =>
        {
            Save();
        });
    }

    public void AddGoodsInfo(int key, GoodsInfo info)
    {
        // An existing key is overwritten rather than added again.
        if (GoodsInfoDict.ContainsKey(key))
            GoodsInfoDict[key] = info;
        else
            GoodsInfoDict.Add(key, info);
    }

    public GoodsInfo GetGoods(int key)
    {
        if (GoodsInfoDict.ContainsKey(key))
            return GoodsInfoDict[key];
        else
        {
            Debug.Log(
                $"===================================================Is not exist Goods No{key}");
            // An unknown key gets a new GoodsInfo that is neither stored nor subscribed, so
            // changes to it are never saved.
            return new GoodsInfo();
        }
    }

    public void Save()
    {
        foreach (var kv in GoodsInfoDict)
        {
            // Writes each entry, for example key "Goods1" for the item numbered 1.
            PlayerPrefs.SetInt(GoodsKey + kv.Key, kv.Value.Num.Value);
        }
    }
}
