/*
 * Sends the parameterless command 10212 with a Get13TimeStamp timestamp through the injected
 * WebSocketPoxy.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using UnityEngine;
using strange.extensions.command.impl;

public class ReadyCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    public override void Execute()
    {
        Debug.Log("ReadyCommand");
        var pbMsg = new PBMessage.CMD
        {
            cmd = 10212,
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };
        WebSocketMgr.Send(pbMsg);
    }
}
