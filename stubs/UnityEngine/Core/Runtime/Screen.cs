// Stand-in for UnityEngine.Screen (Unity engine): a 1280 x 720 screen.
namespace UnityEngine
{
    public static class Screen
    {
        internal static int s_SleepTimeout = SleepTimeout.SystemSetting;

        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }

        public static int sleepTimeout
        {
            get { return s_SleepTimeout; }
            // Only stored; Unity applies it to the device.
            set { s_SleepTimeout = value; }
        }
    }
}
