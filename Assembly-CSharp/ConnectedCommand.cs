/*
 * Stores the current client timestamp on the shared WebSocketPoxy and closes the three tip pages
 * that wait on the connection; it sends no message and needs no particular call order.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using UnityEngine;
using UniRx;
using strange.extensions.command.impl;

public class ConnectedCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketHandlerMgr { get; set; }
    [Inject]
    public CheckRoomSignal CheckRoomSignal { get; set; }

    public override void Execute()
    {
        Debug.Log("ConnectedSignalCommand");
        // Records the client time at connect and clears every reconnect tip.
        WebSocketHandlerMgr.Clienttime = TalberexTools.instance.timestamp;
        FlappyUIPage.ClosePage<UITipsKeyStay>();
        FlappyUIPage.ClosePage<UITipsKeyStay3Point>();
        FlappyUIPage.ClosePage<UITipsKeyStayCountdown>();
    }
}
