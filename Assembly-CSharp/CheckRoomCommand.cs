/*
 * Sends a parameterless command 10207, stamped by TalberexTools.instance.Get13TimeStamp, through
 * the injected WebSocketPoxy, and does nothing else.
 */
using Talberex;
using Talberex.NetWork;
using UnityEngine;
using strange.extensions.command.impl;

public class CheckRoomCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    public override void Execute()
    {
        Debug.Log("CheckRoomCommand");
        var pbMsg = new PBMessage.CMD
        {
            cmd = 10207,
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };
        WebSocketMgr.Send(pbMsg);
    }
}
