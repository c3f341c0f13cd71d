/*
 * A page showing the localized user protocol text in a scroll view, with an OK button that closes
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

public class UIUserProtocol : FlappyUIPage
{
    private Button UserProtocol;
    private Button OK;
    private Text text;

    public UIUserProtocol() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        OK = transform.Find("Image/OK").GetComponent<Button>();
        OK.onClick.AddListener(OnOK);

        text = transform.Find("Image/Scroll View/Viewport/Content").GetComponent<Text>();
        // Set only in Awake, so the text keeps the language that was active when the page was
        // first built.
        text.text = $"{LanguageMgr.instance.GetText("UserProtocol")}";
    }

    void OnOK()
    {
        ClosePage<UIUserProtocol>();
    }
}
