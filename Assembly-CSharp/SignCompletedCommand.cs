/*
 * Closes both asset-loading pages and shows UILobbyGuide once per device, using the
 * hasShowLobbyGuide PlayerPrefs flag, which is set to 1 right after the first showing.
 */
using Flappy;
using Flappy.UI;
using UnityEngine;
using strange.extensions.command.impl;

public class SignCompletedCommand : Command
{
    public override void Execute()
    {
        Debug.Log("SignCompletedCommand");
        FlappyUIPage.ClosePage<UILoadAssetTips>();
        FlappyUIPage.ClosePage<UILoadAssets>();
        bool hasShownGuide = PlayerPrefs.GetInt("hasShowLobbyGuide", 0) == 1;
        if (!hasShownGuide)
        {
            FlappyUIPage.ShowPage<UILobbyGuide>();
            PlayerPrefs.SetInt("hasShowLobbyGuide", 1);
        }
    }
}
