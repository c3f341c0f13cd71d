/*
 * Shows the loading page and starts an asynchronous load of the injected scene through
 * LoadSceneService; this command does not close the page.
 */
using Talberex;
using Flappy;
using Flappy.UI;
using Assets;
using UnityEngine;
using strange.extensions.command.impl;

public class RequsetLoadSceneCommand : Command
{
    [Inject]
    public string SceneName { get; set; }
    [Inject]
    public LoadSceneService SceneModel { get; set; }

    public override void Execute()
    {
        Debug.Log("RequsetLoadSceneCommand");
        FlappyUIPage.ShowPage<UILoading>();
        SceneModel.AsyncLoadScene(SceneName);
    }
}
