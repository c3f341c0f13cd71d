/*
 * Shows the remaining bullets. Each Refresh stores OfflineGameConfig.initBullet minus
 * AppPlayerData.uinfo.Bullet in GameModel.RemainBullet and shows it with thousands separators.
 */
using UnityEngine;
using strange.extensions.context.impl;
using Flappy.UI;
using UnityEngine.UI;

public class UISelfWeb : FlappyUIPage
{
    public UISelfWeb() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }
    Text Bullet;

    [Inject]
    public GameModel GameModel
    {
        get;
        set;
    }

    public override void Awake(GameObject go)
    {
        Context.firstContext.injectionBinder.injector.Inject(this);
        this.Bullet = this.transform.Find("bg/Bullet").transform.GetChild(1).GetComponent<Text>();
    }

    public override void Refresh()
    {
        this.UpdateShow();
    }

    private void UpdateShow()
    {
        this.GameModel.RemainBullet = OfflineGameConfig.initBullet - AppPlayerData.uinfo.Bullet;
        // Only the shown value is clamped: with initBullet 100 and Bullet 120 the model stores -20
        // but the text shows 0.
        var bullet = this.GameModel.RemainBullet < 0 ? 0 : this.GameModel.RemainBullet;
        this.Bullet.text = string.Format("{0:N0}", bullet);
    }
}
