// Stand-in for DG.Tweening.DOTween (DOTween library): creates sequences, which play at once.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            Sequence sequence = new Sequence();
            DOTweenComponent.Play(sequence);
            return sequence;
        }
    }
}
