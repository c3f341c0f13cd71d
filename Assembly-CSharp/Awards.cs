/*
 * Pooled award popup that shows an item sprite and its localized name and grows in. After one
 * second it shrinks toward a given scale while moving to a target. Init must run before Show,
 * because Show uses the image, text and mover that Init finds among the children.
 */
using UnityEngine;
using DG.Tweening;
using strange.extensions.context.impl;
using strange.extensions.implicitBind;
using System;

using System.Threading;

using UniRx;


using UnityEngine.UI;

public class Awards : ReuseableObject {
    [SerializeField]
    Sprite[] Sprites;
    Image img;
    MoveToTraget moveToTraget;
    Text txt_GoodsName;
    float duration = 2;
    public override void BeforeGetObject() {
    }
    public override void BeforeHideObject() {
    }
    public void Init() {
        img = GetComponentInChildren<Image>();
        moveToTraget = GetComponentInChildren<MoveToTraget>(true);
        moveToTraget.Init();
        txt_GoodsName = GetComponentInChildren<Text>();
    }

    public void Show(int awardId, Vector3 toPosition, float scale) {
        img.sprite = Sprites[awardId];
        txt_GoodsName.text = LanguageMgr.instance.GetText("Goods" + awardId);
        transform.localScale = Vector3.zero;
        iTween.ScaleTo(gameObject, Vector3.one, 0.8f);
        // AddTo ties the timer to this object, so it is disposed if the object is destroyed first;
        // the second phase lasts duration, two seconds.
        Observable.Timer(TimeSpan.FromSeconds(1)).Subscribe(_ => {
            iTween.ScaleTo(this.gameObject, new Vector3(scale, scale, scale), duration);
            moveToTraget.Move(toPosition, duration);
        }).AddTo(this);
    }
}
