/*
 * Sends the leave-room command 10209 over the shared websocket proxy, setting only the command
 * number and a Get13TimeStamp value.
 */
using Talberex;
using Talberex.NetWork;
using UnityEngine;
using strange.extensions.command.impl;

public class ExitRoomCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    public override void Execute()
    {
        Debug.Log("ExitRoomCommand");
        // Leave-room request 10209 carries no room ID.
        var pbMsg = new PBMessage.CMD
        {
            cmd = 10209,
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };
        WebSocketMgr.Send(pbMsg);
    }
}
