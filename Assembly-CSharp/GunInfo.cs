/*
 * Shows the consume, hurt and aim values of the selected bullet in three labels. Awake takes its
 * reference to GameConfig.Bullet_Dictionary, so AnalysisConfig must have run before this object
 * wakes. Init throws KeyNotFoundException for an id the config lacks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GunInfo : MonoBehaviour
{
    public static GunInfo instance;//本脚本静态实例
    private Dictionary<int, Bullet_> Bullet_Dictionary = new Dictionary<int, Bullet_>();

    private Text consume;
    private Text hurt;
    private Text aim;



    private void Awake()
    {
        instance = this;//获取本脚本实例
        consume = transform.Find("Bullet").GetComponentInChildren<Text>();//获取静态变量
        hurt = transform.Find("Hp").GetComponentInChildren<Text>();//获取静态变量
        aim = transform.Find("Proba").GetComponentInChildren<Text>();//获取静态变量
        Bullet_Dictionary = GameConfig.Bullet_Dictionary;//子弹相关的配置字典
    }

    public void Init(int currentGunId)//子弹相关的显示
    {
        consume.text = string.Format("{0}",Bullet_Dictionary[currentGunId].consume);
        hurt.text = string.Format("{0}",Bullet_Dictionary[currentGunId].hurt);
        // For the last configured bullet this shows 1000, the aim value AnalysisConfig
        // substitutes.
        aim.text = string.Format("{0}",Bullet_Dictionary[currentGunId].aim);
    }
}
