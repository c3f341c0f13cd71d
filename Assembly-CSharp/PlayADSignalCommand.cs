/*
 * Tries to show an interstitial ad. With no network it shows a network tip and stops. Otherwise it
 * shows the loading page when the ad service reports the ad shown, or the ad-failure tip when it
 * does not.
 */
using UnityEngine;
using strange.extensions.command.impl;
using Flappy.UI;
using Assets.Framework.Tools;

public class PlayADSignalCommand : Command
{
    [Inject]
    public IADService ADService { get; set; }

    [Inject]
    public IStatsSDK statsSDK { get; set; }

    [Inject]
    public GameModel GameModel { get; set; }

    public override void Execute()
    {
        if (!CheckNet.NetAvailable)
        {
            FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Thenetworkisinvalid");
            return;
        }


        if (ADService.ShowInterstitialAd())
        {
            FlappyUIPage.ShowPage<UILoading>();
        }
        else
        {
            FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Broadcastadvertisingfails");
        }
    }
}
