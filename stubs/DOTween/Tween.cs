// Stand-in for DG.Tweening.Tween (DOTween library): the base of tweens and sequences. A tween plays
// by itself from its creation (DOTween's autoplay), advanced by DOTweenComponent every frame.
namespace DG.Tweening
{
    public abstract class Tween
    {
        internal bool IsComplete { get; set; }

        /// <summary>
        /// Moves the tween on by the given seconds and returns the seconds left over once it has
        /// completed (0 while it still runs).
        /// </summary>
        internal abstract float Advance(float seconds);
    }
}
