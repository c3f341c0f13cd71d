using System.Collections;
using System.Collections.Generic;
using Flappy.UI;
using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// Starts the offline round: the first fish swim in at once; when the 3-second countdown
/// (UICountDown) is over the rivals start shooting, the view follows the player, and the round
/// clock runs second by second (time on UIGameTime, aggressive fish, fresh fish when few are
/// left) until the time is up and the round ends.
/// </summary>
public class OfflineGameStartCommand : Command
{
    /// <summary>
    /// Seconds of the countdown page shown before the round clock starts.
    /// </summary>
    private const int CountDownTime = 3;

    [Inject]
    public GameModel GameModel { get; set; }

    [Inject]
    public ActorModel ActorModel { get; set; }

    [Inject]
    public SimulationServer SimulationServer { get; set; }

    [Inject]
    public OfflineGameConfig OfflineGameConfig { get; set; }

    [Inject]
    public OfflineGameOverSignal OfflineGameOverSignal { get; set; }

    public override void Execute()
    {
        SimulationServer.Clear();
        GameModel.GameState = GameState.Init;
        GameModel.RemainTime = OfflineGameConfig.timer;
        FlappyUIPage.CallPageMethod<UIGameTime>("UpdateSurplus", GameModel.RemainTime);

        CreateFishs(SimulationServer.DispenseFishWave());

        // The clock runs on an actor of the scene, so it stops when the scene goes.
        ActorModel.GetActor<FishsActor>().StartCoroutine(RoundClock());
    }

    private IEnumerator RoundClock()
    {
        yield return new WaitForSeconds(CountDownTime);
        if (GameModel.GameState == GameState.Over)
        {
            yield break;
        }

        GameModel.GameState = GameState.Gaming;
        ActorModel.GetActor<AIActor>().GameStart();
        ActorModel.GetActor<SmaterViewActor>().Lauch();

        int time = 0;
        while (GameModel.RemainTime > 0)
        {
            yield return UnityConstant.wait1s;
            // The round may have ended another way (a long pause).
            if (GameModel.GameState != GameState.Gaming)
            {
                yield break;
            }

            time++;
            GameModel.RemainTime--;
            FlappyUIPage.CallPageMethod<UIGameTime>("UpdateSurplus", GameModel.RemainTime);
            ActorModel.GetActor<AggressivefishsActor>().UpdateTime(time);
            CreateFishs(SimulationServer.DispenseFishWave());
        }

        OfflineGameOverSignal.Dispatch(true);
    }

    private void CreateFishs(List<FishInfo> fishInfos)
    {
        FishsActor fishsActor = ActorModel.GetActor<FishsActor>();
        foreach (FishInfo fishInfo in fishInfos)
        {
            fishsActor.Create(fishInfo);
        }
    }
}
