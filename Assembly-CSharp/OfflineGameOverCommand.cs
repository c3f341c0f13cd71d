using System;
using System.Collections.Generic;
using Flappy.UI;
using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// Ends the offline round once: the rivals stop, the fish go, the cannon goes back to plain fire,
/// each player's score is the wealth won less the bullets used (as in the online game), and the
/// settlement page shows the players. A round that ran its time (true) adds each player's score
/// to their coins (the surplus of the settlement; for the player, the stored coins), so the wealth
/// won counts once and the bullets used are paid out of it, and enters the players in the wealth
/// rank; a round lost to a long pause (false) pays and ranks nothing.
/// </summary>
public class OfflineGameOverCommand : Command
{
    [Inject]
    public bool IsFinished { get; set; }

    [Inject]
    public GameModel GameModel { get; set; }

    [Inject]
    public ActorModel ActorModel { get; set; }

    [Inject]
    public RoomModel RoomModel { get; set; }

    [Inject]
    public SubmarineModel SubmarineModel { get; set; }

    [Inject]
    public WealthRankModel WealthRankModel { get; set; }

    public override void Execute()
    {
        if (GameModel.GameState == GameState.Over)
        {
            return;
        }
        GameModel.GameState = GameState.Over;

        ActorModel.GetActor<AIActor>().GameOver();
        // The fish go with the round, so the cannon finds none to catch after the settlement.
        ActorModel.GetActor<FishsActor>().ClearFishs();
        FireModeActor fireModeActor = ActorModel.GetActor<FireModeActor>();
        if (fireModeActor.FireType != FireType.Forward)
        {
            fireModeActor.ChangeFireMode(FireType.Forward);
        }

        List<UInfo> users = RoomModel.GetUserInfoList();
        foreach (UInfo user in users)
        {
            // Bought bullets are counted back out of Bullet, so they are added to get all used.
            user.Score = user.Wealth - (user.Bullet + user.BuyWebCount);
            if (IsFinished)
            {
                user.Surplus = Mathf.Max(0, user.Surplus + user.Score);
            }
        }

        if (IsFinished)
        {
            // The stored coins may have changed during the round (bullets bought, cannons
            // unlocked), so the score is added to them rather than to the surplus at the start.
            UInfo self = AppPlayerData.uinfo;
            SubmarineModel.RecordWealth.Value = Mathf.Max(0, SubmarineModel.RecordWealth.Value + self.Score);
            self.Surplus = SubmarineModel.RecordWealth.Value;

            // AddRank takes the players it matches out of the list it gets, so it gets a copy.
            WealthRankModel.AddRank(new List<UInfo>(users), DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
        }

        FlappyUIPage.ShowPage<UIOverSettle>();
        FlappyUIPage.CallPageMethod<UIOverSettle>("Init", RoomModel.Users);
    }
}
