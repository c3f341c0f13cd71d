using UnityEngine;
using UnityEngine.UI;
using strange.extensions.context.impl;
using Flappy.UI;

/// <summary>
/// The player's own info in the online game: the player's head, wealth and bullets left in this round. It is shown
/// again after every shot result and at the start of every round.
/// </summary>
public class UIGameSelfInfo : FlappyUIPage
{
    RawImage img_Head;
    Text txt_Wealth;
    Text txt_Bullet;

    [Inject]
    public GameModel GameModel
    {
        get;
        set;
    }

    public UIGameSelfInfo() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        Context.firstContext.injectionBinder.injector.Inject(this);
        img_Head = transform.Find("Headimg/img_Head").GetComponent<RawImage>();
        txt_Wealth = transform.Find("Wealth/txt_Wealth").GetComponent<Text>();
        txt_Bullet = transform.Find("Bullet/txt_Bullet").GetComponent<Text>();
    }

    public override void Refresh()
    {
        UInfo uinfo = AppPlayerData.uinfo;
        img_Head.texture = AppPlayerData.GetHeadPic(uinfo.Userid);
        txt_Wealth.text = string.Format("{0:N0}", uinfo.Wealth);

        // The server counts the bullets spent; the guns fire from what is left of the round's
        // bullets, e.g. 1000 - 40 spent leaves 960. Below zero is shown as 0.
        GameModel.RemainBullet = GameConfig.initBullet - uinfo.Bullet;
        int bullet = GameModel.RemainBullet < 0 ? 0 : GameModel.RemainBullet;
        txt_Bullet.text = string.Format("{0:N0}", bullet);
    }
}
