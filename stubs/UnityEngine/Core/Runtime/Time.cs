// Stand-in for UnityEngine.Time (Unity engine): frame times kept by the frame loop (Host.Frame).
namespace UnityEngine
{
    public static class Time
    {
        internal static float s_Time;
        internal static float s_DeltaTime;
        internal static float s_FixedTime;
        internal static float s_TimeScale = 1f;
        internal const float FixedDeltaTime = 0.02f;
        internal static int s_FrameCount;
        internal static bool s_InFixedStep;
        internal static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();

        public static float time
        {
            get { return s_InFixedStep ? s_FixedTime : s_Time; }
        }

        /// <summary>Seconds of the last frame, times timeScale (the fixed step inside FixedUpdate, like Unity).</summary>
        public static float deltaTime
        {
            get { return s_InFixedStep ? FixedDeltaTime : s_DeltaTime; }
        }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        public static float realtimeSinceStartup
        {
            get { return (float)s_Clock.Elapsed.TotalSeconds; }
        }

        public static int frameCount
        {
            get { return s_FrameCount; }
        }

        internal static void Reset()
        {
            s_Time = s_DeltaTime = s_FixedTime = 0f;
            s_TimeScale = 1f;
            s_FrameCount = 0;
            s_InFixedStep = false;
            // Unity counts realtimeSinceStartup from application start; here it restarts from zero
            // on every Reset.
            s_Clock.Restart();
        }
    }
}
