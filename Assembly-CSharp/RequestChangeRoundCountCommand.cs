/*
 * Mirror of the AR-state command: it stores the new round count in RoomModel and sends the same
 * 10213 message. The count is paired with the model's current AR flag, so a change to either
 * setting resends both.
 */
using strange.extensions.command.impl;
using UnityEngine;
using PBMessage;

public class RequestChangeRoundCountCommand : Command
{
    [Inject]
    public int RoundCount { get; set; }

    [Inject]
    public RoomModel RoomModel { get; set; }

    [Inject]
    public WebSocketPoxy WebSocketPoxy { get; set; }

    public override void Execute()
    {
        Debug.Log("RequestChangeRoundCountCommand");
        RoomModel.RoundCount = RoundCount;

        var msgBody = new CMD.cmd_10213
        {
            count = RoundCount,
            ar = RoomModel.isAR ? 1 : 0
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
