/*
 * Gun selection page. Each ClickCallback child reports a gun index, which is stored, sent to the
 * handler as a change request and a lock check, and shown in the GunInfo1 panel. Lock answers come
 * back through UpdateLock, which toggles the unlock button; that button then requests an unlock of
 * the stored index.
 */
using System.Collections.Generic;
using Flappy.UI;
using UnityEngine;

public class UIGunsPage : FlappyUIEventPage
{
    private UnityEngine.UI.Button btn_Unlock;
    private int _index;
    private GunInfo1 GunInfo1;
    public UIGunsPage() : base(UIType.Normal, UIMode.DoNothing, UICollider.None){}
 
    public override void Awake(GameObject go)
    {
        var clickCallbacks = transform.GetComponentsInChildren<ClickCallback>();
        foreach (var c in clickCallbacks)
        {
            c.Callback += OnGunClick;
        }
        GunInfo1 = transform.GetComponentInChildren<GunInfo1>();
        btn_Unlock = transform.GetComponentInChildren<UnityEngine.UI.Button>();
        btn_Unlock.onClick.AddListener(OnClickUnlock);

        Handle("CheckGunPageLock", _index);
    }

    public override void Refresh()
    {
        GunInfo1.Init(data as List<BulletItem>);
    }
    public void UpdateLock(int index,bool isOn)
    {
        // Answers for any gun other than the selected one are ignored.
        if (index == _index)
        {
            btn_Unlock.gameObject.SetActive(isOn);
        }
    }

    void OnGunClick(int index)
    {
        _index = index;
        Handle("RequestChangeGun", index);
        Handle("CheckGunPageLock", index);

        GunInfo1.UpdateInfo(_index+1);
    }
    void OnClickUnlock()
    {
        Handle("RequestUnlock", _index);
    }
}
