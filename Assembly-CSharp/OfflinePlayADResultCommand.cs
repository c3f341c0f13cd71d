/*
 * Applies an ad result on the main thread through FlappyLoom. It closes the loading page; state 1
 * then grants one pearl, reports an "ad" stats point and shows the result page, while state 2
 * shows the ad-failure tip.
 */
using UnityEngine;
using strange.extensions.command.impl;
using Flappy.UI;
using PBMessage;

public class OfflinePlayADResultCommand : Command
{
    [Inject]
    public int State { get; set; }

    [Inject]
    public SubmarineModel SubmarineModel { get; set; }

    [Inject]
    public IStatsSDK statsSDK { get; set; }

    public override void Execute()
    {
        FlappyLoom.QueueOnMainThread(() =>
        {
            FlappyUIPage.ClosePage<UILoading>();
            switch (State)
            {
                case 0:
                    break;
                case 1:
                    // The pearl count rises by exactly one for each successful result.
                    SubmarineModel.Pearl.Value += 1;
                    statsSDK.Point(TalberexTools.Identifier, "ad");
                    FlappyUIPage.ShowPage<UIDisplayADResult>("1");
                    break;
                case 2:
                    FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Broadcastadvertisingfails");
                    break;
                default:
                    break;
            }
        });
    }
}
