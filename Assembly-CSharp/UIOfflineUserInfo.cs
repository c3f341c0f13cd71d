using UnityEngine;
using UnityEngine.UI;
using UniRx;
using Flappy.UI;

/// <summary>
/// The offline player's info: nickname, pearls (the price of an offline round) and coins, kept up
/// to date from the SubmarineModel the page is shown with.
/// </summary>
public class UIOfflineUserInfo : FlappyUIPage
{
    /// <summary>
    /// Nickname
    /// </summary>
    private Text Nickname;
    /// <summary>
    /// Pearls
    /// </summary>
    private Text Pearl;
    /// <summary>
    /// Coins
    /// </summary>
    private Text Gold;

    public UIOfflineUserInfo() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        Nickname = transform.Find("Nickname").GetComponent<Text>();
        Pearl = transform.Find("Pearl").GetComponentInChildren<Text>();
        Gold = transform.Find("Gold").GetComponentInChildren<Text>();
    }

    public override void Refresh()
    {
        SubmarineModel model = data as SubmarineModel;
        // AddTo ties the subscriptions to this page's GameObject, so they end with the lobby scene.
        model.Nickname.Subscribe(name => { Nickname.text = name; }).AddTo(gameObject);
        model.Pearl.Subscribe(pearl => { Pearl.text = pearl.ToString(); }).AddTo(gameObject);
        model.RecordWealth.Subscribe(wealth => { Gold.text = string.Format("{0:N0}", wealth); }).AddTo(gameObject);
    }
}
