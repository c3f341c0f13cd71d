/*
 * Shows bullet stats from a list passed to Init, not from GameConfig. Init only adds ids it has
 * not seen, so the first entry for an id wins and later ones are ignored. UpdateInfo fills the
 * three labels and throws KeyNotFoundException for an id that was never added.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GunInfo1 : MonoBehaviour
{
    Text consume;
    Text hurt;
    Text aim;

    private Dictionary<int, BulletItem> _bulletDict = new Dictionary<int, BulletItem>();

    void Awake()
    {
        consume = transform.Find("Bullet").GetComponentInChildren<Text>();
        hurt = transform.Find("Hp").GetComponentInChildren<Text>();
        aim = transform.Find("Proba").GetComponentInChildren<Text>();
    }

    public void Init(List<BulletItem> bullets)
    {
        foreach (var item in bullets)
        {
            if (!_bulletDict.ContainsKey(item.id))
            {
                _bulletDict.Add(item.id, item);
            }
        }
    }

    public void UpdateInfo(int currentGunId)//子弹相关的显示
    {
        consume.text = string.Format("{0}", _bulletDict[currentGunId].consume);
        hurt.text = string.Format("{0}", _bulletDict[currentGunId].hurt);
        aim.text = string.Format("{0}", _bulletDict[currentGunId].aim);
    }
}
