/*
 * Runs after the asset download and stores the injected version in AppPlayerData. A coroutine on
 * FlappyLoom then binds the UI and requests the Lobby scene. On Android and iOS the UI comes from
 * a bundle cached by that version; other platforms use the default binding. A simulated decompress
 * progress bar plays only while HasLoadAsset is not yet 1, and the flag is set right after that
 * check.
 */
using System.Collections;
using Flappy.UI;
using strange.extensions.command.impl;
using UnityEngine;

public class AssetDownloadCompletedCommand : Command
{
    [Inject]
    public int AssetVersion { get; set; }

    [Inject]
    public RequestLoadSceneSignal RequestLoadScene { get; set; }

    [Inject]
    public AssetDownloader AssetDownloader { get; set; }

    [Inject]
    public LoginSucSignal LoginSucSignal { get; set; }

    private float progress;
    /// <summary>
    /// Progress gained per second of frame time: at 0.05 the bar goes from 0 to 1 in about 20
    /// seconds.
    /// </summary>
    private float speed = 0.05f;

    public override void Execute()
    {
        Debug.Log("AssetDownloadCompletedSignalCommand");
        AppPlayerData.AssetVersion = AssetVersion;
        FlappyLoom.Current.StartCoroutine(IEBindAssetLoad());
    }

    private IEnumerator IEBindAssetLoad()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // LoadFromCacheOrDownload reuses the cached bundle only when the version matches, so a
            // new AssetVersion triggers a fresh download.
            var uiBundleWWW = WWW.LoadFromCacheOrDownload(AppPlayerData.ResUIUrl, AssetVersion);
            yield return uiBundleWWW;
            FlappyUIBind.Bind(uiBundleWWW.assetBundle);
        }
        else
        {
            FlappyUIBind.Bind();
        }

        RequestLoadScene.Dispatch("Lobby");

        if (AppPlayerData.HasLoadAsset != 1)
        {
            FlappyLoom.Current.StartCoroutine(SimulationDecompressingresources());
        }
        AppPlayerData.HasLoadAsset = 1;
    }

    private IEnumerator SimulationDecompressingresources()
    {
        FlappyUIPage.ShowPage<UILoadAssets>();
        FlappyUIPage.ShowPage<UILoadAssetTips>(string.Empty);

        FlappyUIPage.CallPageMethod<UILoadAssetTips>("ShowTips", "Decompressingresources");

        while (progress < 1.0F)
        {
            // Ends the loop as soon as a level load is underway; the two ClosePage calls after the
            // loop are then not reached.
            if (Application.isLoadingLevel)
                yield break;

            progress += Time.deltaTime * speed;
            FlappyUIPage.CallPageMethod<UILoadAssets>("SetProgress", progress);
            yield return null;
        }

        FlappyUIPage.ClosePage<UILoadAssetTips>();
        FlappyUIPage.ClosePage<UILoadAssets>();
    }
}
