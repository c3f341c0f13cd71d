using Flappy.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads scenes in the background behind the scene-change page (UILoadScene), which holds the
/// new scene back until its animation is done and then lets it in.
/// </summary>
public class LoadSceneService
{
    /// <summary>
    /// Starts loading the scene and shows UILoadScene with the load operation as its data.
    /// </summary>
    public void AsyncLoadScene(string sceneName)
    {
        FlappyUIPage.ShowPage<UILoadScene>(SceneManager.LoadSceneAsync(sceneName));
    }
}
