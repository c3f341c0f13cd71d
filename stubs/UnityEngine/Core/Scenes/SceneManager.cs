// Stand-in for UnityEngine.SceneManagement.SceneManager (Unity engine): scenes are layout files in the scenes
// folder; a load happens at the next frame boundary (async: progress stops at 0.9 until allowSceneActivation).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene(Engine.ActiveSceneHandle);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return Engine.RequestScene(sceneName, false);
        }
    }
}
