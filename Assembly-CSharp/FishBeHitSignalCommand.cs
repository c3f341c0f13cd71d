/*
 * Copies the room, bullet and fish IDs from the injected FishBeHitSignalArgs into a cmd_10301
 * payload and sends it once, stamped with Get13TimeStamp, over the shared websocket proxy.
 */
using Talberex;
using Talberex.NetWork;
using PBMessage_CMD = PBMessage.CMD;
using UnityEngine;
using strange.extensions.command.impl;

public class FishBeHitSignalCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    [Inject]
    public FishBeHitSignalArgs FishBeHitSignalArgs { get; set; }

    /// <summary>
    /// Sends one hit report, command 10301, for each bullet and fish pair.
    /// </summary>
    public override void Execute()
    {
        var cmd_10301 = new PBMessage_CMD.cmd_10301
        {
            roomid = FishBeHitSignalArgs.RoomID,
            bulletId = FishBeHitSignalArgs.BulletID,//bullet　id
            fishId = FishBeHitSignalArgs.FishID//fish　id
        };

        // The outer cmd number 10301 matches the param_10301 field that carries the payload, the
        // same pairing the room commands use.
        var pbMsg = new PBMessage_CMD
        {
            param_10301 = cmd_10301,
            cmd = 10301,
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };

        WebSocketMgr.Send(pbMsg);
    }
}
