/*
 * Popup with two texts. Refresh copies the page data, when not null, into the index text as a
 * string, and ShowTips puts the LanguageMgr text for a key into the tips text.
 */
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;

public class UILoadAssetTips : FlappyUIPage
{
    private Text txt_Tips;
    private Text txt_CurrnetIndex;

    public UILoadAssetTips() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        txt_Tips = transform.Find("txt_Tips").transform.GetComponent<Text>();
        txt_CurrnetIndex = transform.Find("txt_CurrnetIndex").transform.GetComponent<Text>();
    }

    public override void Refresh()
    {
        if (data != null)
        {
            txt_CurrnetIndex.text = data as string;
        }
    }

    public void ShowTips(string key)
    {
        txt_Tips.text = LanguageMgr.instance.GetText(key);
    }
}
