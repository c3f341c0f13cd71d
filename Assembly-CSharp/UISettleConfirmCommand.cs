/*
 * Handles confirming the settlement. After a finished game it mutes all audio, loads the Lobby
 * scene and clears the room; during CD it dispatches ReadySignal; in any other state it does
 * nothing.
 */
using Flappy;
using UnityEngine;
using strange.extensions.command.impl;
using Fishing.Control.Signal;

public class UISettleConfirmCommand : Command
{
    [Inject]
    public RequestLoadSceneSignal RequestLoadScene { get; set; }
    [Inject]
    public GameModel GameModel { get; set; }
    [Inject]
    public RoomModel RoomModel { get; set; }
    [Inject]
    public ReadySignal ReadySignal { get; set; }

    public override void Execute()
    {
        Debug.Log("UISettleConfirmCommand");
        if (GameModel.GameState == GameState.Over)
        {
            // AudioListener.volume is global to the app and is not restored by this command.
            AudioListener.volume = 0;
            RequestLoadScene.Dispatch("Lobby");
            RoomModel.ClearRoomInfo();
        }
        else if (GameModel.GameState == GameState.CD)
        {
            ReadySignal.Dispatch();
        }
    }
}
