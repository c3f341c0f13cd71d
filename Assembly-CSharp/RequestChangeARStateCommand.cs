/*
 * Stores the requested AR flag in RoomModel, then sends command 10213 carrying that flag as 1 or 0
 * together with the model's current round count. The server thus receives both room settings in
 * one message.
 */
using strange.extensions.command.impl;
using UnityEngine;
using PBMessage;

public class RequestChangeARStateCommand : Command
{
    [Inject]
    public bool ARState { get; set; }

    [Inject]
    public RoomModel RoomModel { get; set; }

    [Inject]
    public WebSocketPoxy WebSocketPoxy { get; set; }

    public override void Execute()
    {
        Debug.Log("RequestChangeARStateCommand");
        RoomModel.isAR = ARState;

        var msgBody = new CMD.cmd_10213
        {
            count = RoomModel.RoundCount,
            ar = ARState ? 1 : 0
        };

        var msg = new CMD
        {
            param_10213 = msgBody,
            cmd = 10213,
            timestamp = TalberexTools.instance.Get13TimeStamp()
        };

        WebSocketPoxy.Send(msg);
    }
}
