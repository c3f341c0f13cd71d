/*
 * A Weixin binding panel. Unbind passes the work to User.instance, bind only raises the public
 * isBind flag for other code to read, and close hides the panel by shrinking it to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelWeixin : MonoBehaviour {
    private Button ButtonClose;
    private Button WeixinBind;
    private Button WeixinUnbind;
    public static PanelWeixin instance;
    /// <summary>
    /// Set to true by the bind button and never reset in this class.
    /// </summary>
    public bool isBind;
    void Awake () { instance = this; }
    void Start () {
        ButtonClose = transform.Find("Image/ButtonClose").GetComponent<Button>();
        ButtonClose.onClick.AddListener(OnButtonClose);
        WeixinBind = transform.Find("Image/WeixinBind").GetComponent<Button>();
        WeixinBind.onClick.AddListener(OnWeixinBind);
        WeixinUnbind = transform.Find("Image/WeixinUnbind").GetComponent<Button>();
        WeixinUnbind.onClick.AddListener(OnWeixinUnbind);
    }

    private void OnWeixinUnbind() {
        User.instance.StartWeixinUnbind();
    }

    private void OnWeixinBind() {
        isBind = true;
    }
    public void OnButtonClose() {
        // The panel is hidden by scale rather than by deactivating it, so the object and its
        // listeners stay alive.
        transform.localScale = Vector3.zero;
    }
}
