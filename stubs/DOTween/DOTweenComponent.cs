// Stand-in for DG.Tweening.Core.DOTweenComponent (DOTween library): the hidden object that
// advances the playing tweens by Time.deltaTime in its Update. Made on first use and kept across
// scene loads; a new one is made if the engine was reset.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public sealed class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent instance;
        private readonly List<Tween> playing = new List<Tween>();

        internal static void Play(Tween tween)
        {
            if (instance == null)
            {
                GameObject host = new GameObject("[DOTween]");
                DontDestroyOnLoad(host);
                instance = host.AddComponent<DOTweenComponent>();
            }
            instance.playing.Add(tween);
        }

        /// <summary>
        /// A tween put into a sequence is played by the sequence only.
        /// </summary>
        internal static void Unplay(Tween tween)
        {
            if (instance != null)
            {
                instance.playing.Remove(tween);
            }
        }

        private void Update()
        {
            foreach (Tween tween in playing.ToArray())
            {
                tween.Advance(Time.deltaTime);
                if (tween.IsComplete)
                {
                    playing.Remove(tween);
                }
            }
        }
    }
}
