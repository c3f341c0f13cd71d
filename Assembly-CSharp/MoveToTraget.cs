/*
 * Tweens an object to a target with iTween and then resets it. Init stores the start position and
 * a scale, and each Move restores that scale before tweening. OnComplete, named in the tween's
 * oncomplete key, moves the object back and scales it to zero.
 */
using UnityEngine;
using System.Collections;

public class MoveToTraget : MonoBehaviour {

    private Vector3 originalPosition;
    private Vector3 originScale;

    public void Init()
    {
        originalPosition = transform.position;
        originScale = transform.localScale;
    }

    public void Init(Vector3 scale)
    {
        originalPosition = transform.position;
        originScale = scale;
    }

    public void Move(Vector3 target)
    {
        transform.localScale = originScale;

        Hashtable hashtable = new Hashtable();
        // Later siblings take longer. Sibling index 2 gives 2 * 0.3 + 1 = 1.6 seconds, so items in
        // a row arrive one after another.
        hashtable.Add("time", transform.GetSiblingIndex() * 0.3f + 1);
        hashtable.Add("position", target);
        hashtable.Add("oncomplete", "OnComplete");

        iTween.MoveTo(gameObject, hashtable);
    }

    public void Move(Vector3 target,float time)
    {
        transform.localScale = originScale;

        Hashtable hashtable = new Hashtable();
        hashtable.Add("time", time);
        hashtable.Add("position", target);
        hashtable.Add("oncomplete", "OnComplete");

        iTween.MoveTo(gameObject, hashtable);
    }

    public void Move(Vector3 from, Vector3 target)
    {
        transform.position = from;
        Move(target);
    }

    private void OnComplete()
    {
        transform.position = originalPosition;
        // A zero scale hides the object until the next Move. Without Init, originScale stays zero
        // and the object stays hidden during the move too.
        transform.localScale = Vector3.zero;
    }
}
