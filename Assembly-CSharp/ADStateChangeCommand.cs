/*
 * Handles an injected ad state. The loading page is always closed first. State 1 then sends a
 * server request, and state 2 shows the ad-failure tip; state 0 and any other value do nothing
 * more.
 */
using UnityEngine;
using strange.extensions.command.impl;
using PBMessage;
using Talberex;
using Flappy.UI;

public class ADStateChangeCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketHandlerMgr { get; set; }

    [Inject]
    public int State { get; set; }

    public override void Execute()
    {
        FlappyUIPage.ClosePage<UILoading>();

        switch (State)
        {
            case 0:
                break;
            case 1:
                SendRequest();
                break;
            case 2:
                FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Broadcastadvertisingfails");
                break;
            default:
                break;
        }
    }

    private void SendRequest()
    {
        // The message carries only command code 10401 and a timestamp, with no parameter body.
        var msg = new CMD() { cmd = 10401, timestamp = TalberexTools.instance.Get13TimeStamp() };
        WebSocketHandlerMgr.Send(msg);
    }
}
