using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// Unlocking a cannon with coins: shows which cannon, its price (red when the stored coins do not
/// reach it) and, while it is locked, the unlock button ("UnlockCannon").
/// </summary>
public class UICannonUnlock : FlappyUIEventPage
{
    private int _index;
    private Text txt_Cannon;
    private Text txt_Price;
    private Button btn_Unlock;
    private Button btn_Close;

    public UICannonUnlock() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        txt_Cannon = transform.Find("img_bg/txt_Cannon").GetComponent<Text>();
        txt_Price = transform.Find("img_bg/txt_Price").GetComponent<Text>();

        btn_Unlock = transform.Find("img_bg/btn_Unlock").GetComponent<Button>();
        btn_Unlock.onClick.AddListener(OnClickUnlock);
        btn_Close = transform.Find("img_bg/btn_Close").GetComponent<Button>();
        btn_Close.onClick.AddListener(Hide);
    }

    /// <summary>
    /// Shows cannon index (0 is the first cannon) with its price, whether it is still locked and
    /// whether the stored coins pay for it.
    /// </summary>
    public void ChangeCannon(int index, int requestWealth, bool isLock, bool canUnlock)
    {
        _index = index;
        txt_Cannon.text = (index + 1).ToString();
        txt_Price.text = string.Format("{0:N0}", requestWealth);
        txt_Price.color = canUnlock ? Color.white : Color.red;
        btn_Unlock.gameObject.SetActive(isLock);
    }

    public bool isActive()
    {
        return isActived;
    }

    private void OnClickUnlock()
    {
        Handle("UnlockCannon", _index);
    }
}
