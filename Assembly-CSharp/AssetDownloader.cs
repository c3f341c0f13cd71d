using System.Collections;
using UnityEngine;

/// <summary>
/// Gets the asset bundles of a version before the game goes on. On a phone the scenes come from
/// the scene bundle, which is downloaded (or taken from the cache) and loaded, so scene loads find
/// them; the UI bundle is loaded later by AssetDownloadCompletedCommand from its stored URL.
/// Other platforms have scenes and pages with the program and download nothing. At the end
/// AssetDownloadCompletedSignal is dispatched with the version.
/// </summary>
public class AssetDownloader
{
    [Inject]
    public AssetDownloadCompletedSignal AssetDownloadCompletedSignal { get; set; }

    /// <summary>
    /// Stores the bundle URLs for later runs and commands, then gets the bundles of that version.
    /// </summary>
    public void StartDownAsset(int version, string uiUrl, string sceneUrl)
    {
        AppPlayerData.ResUIUrl = uiUrl;
        AppPlayerData.ResSceneUrl = sceneUrl;
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            FlappyLoom.Current.StartCoroutine(IEDownAsset(version, sceneUrl));
        }
        else
        {
            AssetDownloadCompletedSignal.Dispatch(version);
        }
    }

    private IEnumerator IEDownAsset(int version, string sceneUrl)
    {
        var sceneBundleWWW = WWW.LoadFromCacheOrDownload(sceneUrl, version);
        yield return sceneBundleWWW;
        // Taking the bundle loads it, which makes its scenes loadable; it stays loaded.
        if (sceneBundleWWW.error != null || sceneBundleWWW.assetBundle == null)
        {
            Debug.LogError("Scene bundle download failed: " + sceneBundleWWW.error);
            yield break;
        }
        AssetDownloadCompletedSignal.Dispatch(version);
    }
}
