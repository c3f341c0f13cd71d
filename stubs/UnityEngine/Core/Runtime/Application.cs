// Stand-in for UnityEngine.Application (Unity engine): platform, folders, language, frame rate, reachability
// (set through Host), camera authorisation (granted; there is no camera device) and Quit (ends the Host loop).
namespace UnityEngine
{
    public static class Application
    {
        internal static int s_TargetFrameRate = -1;
        internal static bool s_QuitRequested;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static bool isLoadingLevel
        {
            get { return Engine.IsLoadingScene; }
        }

        public static int targetFrameRate
        {
            get { return s_TargetFrameRate; }
            set { s_TargetFrameRate = value; }
        }

        /// <summary>The folder of the game's data (the resources folder's parent).</summary>
        public static string dataPath
        {
            get { return System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Host.ResourcesFolder ?? ".").TrimEnd('/', '\\')); }
        }

        public static string persistentDataPath
        {
            get { return Host.DataFolder; }
        }

        public static SystemLanguage systemLanguage
        {
            get { return Host.Language; }
        }

        public static NetworkReachability internetReachability
        {
            get { return Host.NetworkReachable ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }

        /// <summary>Quits at the end of the current frame: OnApplicationQuit to all, then everything is destroyed.</summary>
        public static void Quit()
        {
            s_QuitRequested = true;
        }

        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode)
        {
            AsyncOperation op = new AsyncOperation();
            op.m_Progress = 1f;
            op.m_IsDone = true;
            return op;
        }

        public static bool HasUserAuthorization(UserAuthorization mode)
        {
            return true;
        }
    }
}
