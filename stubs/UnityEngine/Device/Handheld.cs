// Stand-in for UnityEngine.Handheld (Unity engine, phones): vibration is counted, a full-screen movie is not played (no video here).
namespace UnityEngine
{
    /// <summary>Phone features: vibration and full-screen movies.</summary>
    public class Handheld
    {
        private static int s_VibrateCount;

        static Handheld()
        {
            Host.Resetting += () => s_VibrateCount = 0;
        }

        /// <summary>Stand-in only (not Unity API): how many times the device was told to vibrate, for tests.</summary>
        public static int vibrateCount
        {
            get { return s_VibrateCount; }
        }

        public static void Vibrate()
        {
            s_VibrateCount++;
        }

        /// <summary>Plays a movie over the screen; there is no video here, so it is skipped at once.</summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            return false;
        }
    }
}
