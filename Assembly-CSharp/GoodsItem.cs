using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using UniRx;

public class GoodsItem : MonoBehaviour
{
    private Text txt_Count;
    private TglSprite autoTglSprite;
    private Animator anim;

    public int No;

    private int _count;
    private bool hasShow;

    /// <summary>
    /// Components are looked up once and cached. The null check covers only SetActive; a null info
    /// still throws on the subscriptions below.
    /// </summary>
    public void Init(GoodsInfo info)
    {
        if (!txt_Count)
        {
            txt_Count = this.GetComponentInChildren<Text>();
        }
        if (!autoTglSprite)
        {
            autoTglSprite = this.GetComponentInChildren<TglSprite>();
        }
        if (!anim)
        {
            anim = transform.Find("img_Circle").GetComponentInChildren<Animator>(true);
        }

        if (info != null)
        {
            gameObject.SetActive(info.Num.Value > 0);
        }

        info.Num.SubscribeToText(txt_Count).AddTo(this);
        // ReactiveProperty replays its current value on subscribe, so this runs once at once. Any
        // rise above the last count plays the absorb effect, and a count above zero re-shows the
        // item. Only a replayed rise is skipped; a count that starts at zero replays none.
        hasShow = info.Num.Value <= _count;
        info.Num.Subscribe(count =>
        {
            if (count > _count)
            {
                ShowXiShouEffect();
            }
            _count = count;

            if (count > 0)
            {
                gameObject.SetActive(true);
            }
        }).AddTo(this);
    }

    private void ShowXiShouEffect()
    {
        // The replayed value of Init, when it is above the last count, is swallowed, so it plays
        // no effect.
        if (!hasShow)
        {
            hasShow = true;
            return;
        }

        GameObject obj = PoolManager.Instance.GetObject("img_Xishou");
        obj.transform.parent = transform;
        obj.transform.localPosition = Vector3.zero;
    }

    public void Switch(bool isOn)
    {
        autoTglSprite.SwitchSprite(isOn);
        anim.gameObject.SetActive(isOn);
        // When switched off the item stays visible while it still holds a count, and hides only at
        // zero.
        if (!isOn && _count <= 0)
        {
            gameObject.SetActive(false);
        }
    }
}
