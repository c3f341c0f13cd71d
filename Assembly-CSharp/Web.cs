/*
 * A pooled effect that plays its play trigger at a jittered point, may spawn an idle bubble, and
 * returns itself to the pool after one second.
 */
using UnityEngine;

public class Web : ReuseableObject
{

    private Animator anim;

    public void UseWeb(Vector3 position)
    {
        // Random.Range with int arguments excludes the upper bound, so each offset runs from -50
        // to 49.
        transform.position = position + new Vector3(Random.Range(-50, 50), Random.Range(-50, 50), 0);
        anim.SetTrigger("play");
        if (AppSettingInfo.QualityFlag == 0 && Bubbles.instance ) Bubbles.instance.GetIdleBubble(transform.position);
        Invoke("Hide", 1f);
    }
    public void Hide()
    {
        PoolManager.Instance.HideObjet(gameObject);
    }

    /// <summary>
    /// anim is fetched here, so UseWeb depends on the pool calling BeforeGetObject first.
    /// </summary>
    public override void BeforeGetObject()
    {
        anim = transform.GetComponent<Animator>();
    }

    public override void BeforeHideObject()
    {
    }
}
