// Stand-in for UniRx.MainThreadDispatcher (UniRx library): the hidden object whose coroutines run
// the timers and per-frame streams on the engine's frame loop (main thread only). Made on first
// use and kept across scene loads; a new one is made if the engine was reset.
using System.Collections;
using UnityEngine;

namespace UniRx
{
    public sealed class MainThreadDispatcher : MonoBehaviour
    {
        private static MainThreadDispatcher instance;

        internal static void StartRoutine(IEnumerator routine)
        {
            if (instance == null)
            {
                GameObject host = new GameObject("MainThreadDispatcher");
                DontDestroyOnLoad(host);
                instance = host.AddComponent<MainThreadDispatcher>();
            }
            instance.StartCoroutine(routine);
        }
    }
}
