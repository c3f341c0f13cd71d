/*
 * After a payment, asks User to refetch user info with ShowPage<UIUserInfo> as the callback, then
 * shows the pay-complete page.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PayCompletedCommand : Command
{
    #region -------------------- Signal -------------------

    [Inject]
    public IStatsSDK StatsSDK { get; set; }

    #endregion

    public override void Execute()
    {
        Debug.Log("PayCompletedCommand");

        User.instance.StartGetUserInfo(Flappy.UI.FlappyUIPage.ShowPage<UIUserInfo>);
        Flappy.UI.FlappyUIPage.ShowPage<UIPayComplete>();
    }
}
