/*
 * Puts the object at (0, -300, 0), then tweens it to x 300 and to x -300 at one second each, so it
 * ends at x -300.
 */
using DG.Tweening;
using UnityEngine;

public class HorizontalMove : MonoBehaviour
{
    static Vector3 originPos = new Vector3(0, -300, 0);

    public void Play()
    {
        transform.localPosition = originPos;
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(transform.DOLocalMoveX(300f, 1f));
        mySequence.Append(transform.DOLocalMoveX(-300f, 1f));
    }
}
