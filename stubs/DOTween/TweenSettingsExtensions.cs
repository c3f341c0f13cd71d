// Stand-in for DG.Tweening.TweenSettingsExtensions (DOTween library): Append puts a tween at the
// end of a sequence; from then on the sequence plays it.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            DOTweenComponent.Unplay(t);
            s.Add(t);
            return s;
        }
    }
}
