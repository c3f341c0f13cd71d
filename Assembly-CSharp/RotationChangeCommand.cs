/*
 * Sends command 10307 with the injected Rotation in param_10307 and a Get13TimeStamp timestamp
 * through WebSocketPoxy, one message per execution.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using UnityEngine;
using strange.extensions.command.impl;

public class RotationChangeCommand : Command
{
    [Inject]
    public int Rotation { get; set; }
    [Inject]
    public WebSocketPoxy WebSocketHandlerMgr { get; set; }

    public override void Execute()
    {
        var pbMsg = new PBMessage.CMD
        {
            cmd = 10307,
            param_10307 = new PBMessage.CMD.cmd_10307
            {
                rotation = Rotation
            },
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };
        WebSocketHandlerMgr.Send(pbMsg);
    }
}
