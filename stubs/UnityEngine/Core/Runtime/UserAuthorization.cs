// Stand-in for UnityEngine.UserAuthorization (Unity engine).
namespace UnityEngine
{
    public enum UserAuthorization
    {
        WebCam = 1,
        Microphone = 2
    }
}
