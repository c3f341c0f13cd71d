/*
 * Rename dialog. Refresh binds the placeholder text to the StringReactiveProperty passed as page
 * data. The confirm button sends the input text through the RequestRename handler event, then
 * hides the page.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UniRx;
using Flappy.UI;

public class UIRename : FlappyUIEventPage
{
    private Text txt_Placeholder;
    private InputField ipf_Name;
    private Button btn_Comfire;
    private Button btn_Close;
    private System.IDisposable _name;

    public UIRename() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        this.ipf_Name = this.transform.GetComponentInChildren<InputField>();
        this.txt_Placeholder = this.ipf_Name.transform.Find("Placeholder").GetComponent<Text>();

        this.btn_Comfire = this.transform.Find("img_bg/btn_Comfire").GetComponent<Button>();
        this.btn_Comfire.onClick.AddListener(OnClickComfire);
    }

    public override void Refresh()
    {
        StringReactiveProperty name = data as StringReactiveProperty;
        // AddTo ties the subscription to the page object; a new Refresh ends the last one first.
        if (_name != null)
        {
            _name.Dispose();
        }
        _name = name.SubscribeToText(this.txt_Placeholder).AddTo(this.gameObject);
    }

    private void OnClickComfire()
    {
        // The text goes out as typed, empty or not, and the page hides without waiting for a
        // reply.
        this.Handle("RequestRename", this.ipf_Name.text);
        this.Hide();
    }
}
