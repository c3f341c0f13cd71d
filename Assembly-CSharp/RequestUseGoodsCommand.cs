/*
 * Sends command 10402 over the web socket with the injected goods number, the quantity and a
 * timestamp. It changes no local goods state itself.
 */
using UnityEngine;
using strange.extensions.command.impl;
using PBMessage;
using Talberex;

public class RequestUseGoodsCommand : Command
{
    [Inject]
    public int No { get; set; }

    [Inject]
    public int Num { get; set; }

    [Inject]
    public WebSocketPoxy WebSocketHandlerMgr { get; set; }

    public override void Execute()
    {
        Debug.Log("RequestUseGoodsCommand");
        var msg = new CMD()
        {
            cmd = 10402,
            param_10402 = new CMD.cmd_10402() { no = No, num = Num },
            timestamp = TalberexTools.instance.Get13TimeStamp()
        };
        WebSocketHandlerMgr.Send(msg);
    }
}
