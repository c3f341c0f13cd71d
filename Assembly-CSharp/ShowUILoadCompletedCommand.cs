/*
 * Chooses how to continue once loading has finished. When AppPlayerData.HasLoadAsset is 1, it
 * dispatches AssetDownloadCompletedSignal with the stored AssetVersion at once. Otherwise it gets
 * an idle server first and then starts the asset download.
 */
using Talberex;
using Fishing;
using Flappy;
using Flappy.UI;
using Assets;
using UnityEngine;
using System;
using System.Collections;
using strange.extensions.command.impl;
using Talberex.NetWork;

public class ShowUILoadCompletedCommand : Command
{
    [Inject]
    public AssetDownloadCompletedSignal AssetDownloadCompletedSignal { get; set; }

    public override void Execute()
    {
        Debug.Log("ShowUILoadCompletedCommand");
        ToLobby();
    }

    public void ToLobby()
    {
        if (AppPlayerData.HasLoadAsset == 1)//本机存在资源
        {
            AssetDownloadCompletedSignal.Dispatch(AppPlayerData.AssetVersion);
        }
        else
        {
            General.instance.StartGetIdleServer(() => { General.instance.GetAssetUrlDownload(); });
        }
    }

    IEnumerator PlayVidio()
    {
        yield return null;
        // The movie name follows the language: a language that prints as English gives
        // Fish_English.mp4, and the yield lets one frame pass first.
        var filename = $"Fish_{AppSettingInfo.systemLanguage.ToString()}.mp4";
        Handheld.PlayFullScreenMovie(filename, Color.black, FullScreenMovieControlMode.Hidden);
    }
}
