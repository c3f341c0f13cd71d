// Stand-in for UnityEngine.AudioListener (Unity engine): the ear of the scene; the master volume is kept, nothing is heard.
namespace UnityEngine
{
    /// <summary>The listener of the scene; volume is the master volume of all sound.</summary>
    public sealed class AudioListener : Behaviour
    {
        private static float s_Volume = 1f;

        static AudioListener()
        {
            Host.Resetting += () => s_Volume = 1f;
        }

        public static float volume
        {
            get { return s_Volume; }
            set { s_Volume = value; }
        }
    }
}
