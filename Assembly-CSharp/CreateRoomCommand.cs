/*
 * Builds the create-room request, command 10206, by copying the injected CreateRoomArgs onto a new
 * cmd_10206 payload, then sends it once over the shared websocket proxy.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.Framework.Tools;
using Flappy.UI;
using UnityEngine;
using strange.extensions.command.impl;
using PBMessage_CMD = PBMessage.CMD;

public class CreateRoomCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    [Inject]
    public CreateRoomArgs args { get; set; }

    public override void Execute()
    {
        Debug.Log("CreateRoomCommand");
        // The loading page stays open until a later server response closes it.
        FlappyUIPage.ShowPage<UILoading>();
        // CopyProperty fills the fresh cmd_10206 from args, and the outer cmd number 10206 matches
        // the param_10206 field that carries it, as in the other room commands.
        var pbMsg = new PBMessage_CMD
        {
            param_10206 = CopyInfoTools.CopyProperty<PBMessage_CMD.cmd_10206, CreateRoomArgs>(
            new PBMessage_CMD.cmd_10206(), args, true),
            cmd = 10206,
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };
        WebSocketMgr.Send(pbMsg);
    }
}
