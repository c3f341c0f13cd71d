// Stand-in for UnityEngine.AudioClip (Unity engine): a sound asset; a blank placeholder one second long.
namespace UnityEngine
{
    /// <summary>A sound (a blank placeholder: no samples, one second long).</summary>
    public sealed class AudioClip : Object
    {
        /// <summary>The length in seconds.</summary>
        public float length
        {
            get { return 1f; }
        }
    }
}
