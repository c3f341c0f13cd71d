// Stand-in for DG.Tweening.Sequence (DOTween library): plays its appended tweens one after
// another; time left over when one ends goes on to the next.
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        private readonly List<Tween> tweens = new List<Tween>();
        private int current;

        internal void Add(Tween tween)
        {
            tweens.Add(tween);
        }

        internal override float Advance(float seconds)
        {
            while (!IsComplete)
            {
                if (current >= tweens.Count)
                {
                    IsComplete = true;
                    break;
                }
                seconds = tweens[current].Advance(seconds);
                if (!tweens[current].IsComplete)
                {
                    return 0f;
                }
                current++;
            }
            return seconds;
        }
    }
}
