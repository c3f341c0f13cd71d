/*
 * Shows the loading page and sends the parameterless command 10210 with a Get13TimeStamp timestamp
 * through WebSocketPoxy; this command does not close the page.
 */
using Talberex;
using Talberex.NetWork;
using Flappy;
using Flappy.UI;
using UnityEngine;
using strange.extensions.command.impl;

public class StartFishingCommand : Command
{
    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    public override void Execute()
    {
        Debug.Log("StartFishingCommand");
        FlappyUIPage.ShowPage<UILoading>();
        var pbMsg = new PBMessage.CMD
        {
            cmd = 10210,
            timestamp = TalberexTools.instance.Get13TimeStamp(),
        };
        WebSocketMgr.Send(pbMsg);
    }
}
