/*
 * Sends command 10211 with the injected RoomID in param_10211 and a Get13TimeStamp timestamp
 * through WebSocketPoxy; each execution sends exactly one message and waits for nothing.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using UnityEngine;
using UniRx;
using strange.extensions.command.impl;

public class GetResultCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    [Inject]
    public int RoomID { get; set; }

    public override void Execute()
    {
        Debug.Log("GetResultCommand");
        var pbMsg = new PBMessage.CMD
        {
            param_10211 = new PBMessage.CMD.cmd_10211 { roomid = RoomID, },
            cmd = 10211,
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };
        WebSocketMgr.Send(pbMsg);
    }
}
