// Stand-in for UnityEngine.FullScreenMovieControlMode (Unity engine, phones): the controls shown over a full-screen movie.
namespace UnityEngine
{
    /// <summary>The controls shown while a full-screen movie plays.</summary>
    public enum FullScreenMovieControlMode
    {
        Full = 0,
        Minimal = 1,
        CancelOnInput = 2,
        Hidden = 3
    }
}
