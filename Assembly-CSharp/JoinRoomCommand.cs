/*
 * Sends command 10208 with the injected RoomID in param_10208 over WebSocketPoxy, after first
 * recording that id in RoomModel.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.Framework.Tools;
using Flappy.UI;
using UnityEngine;
using strange.extensions.command.impl;

public class JoinRoomCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    [Inject]
    public int RoomID { get; set; }
    [Inject]
    public RoomModel RoomModel { get; set; }

    public override void Execute()
    {
        Debug.Log("JoinRoomCommand");
        var pbMsg = new PBMessage.CMD
        {
            param_10208 = new PBMessage.CMD.cmd_10208 { roomid = RoomID, },
            cmd = 10208,
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };
        // RoomModel.RoomID is set before the send, so it already holds the requested id whatever
        // reply comes back.
        RoomModel.RoomID = RoomID;
        WebSocketMgr.Send(pbMsg);
    }
}
