// Stand-in for DG.Tweening.ShortcutExtensions (DOTween library): the transform shortcut the game
// uses; the tween plays at once.
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            Tweener tweener = new Tweener(target,
                () => target.localPosition.x,
                x =>
                {
                    Vector3 position = target.localPosition;
                    position.x = x;
                    target.localPosition = position;
                },
                endValue, duration, snapping);
            DOTweenComponent.Play(tweener);
            return tweener;
        }
    }
}
