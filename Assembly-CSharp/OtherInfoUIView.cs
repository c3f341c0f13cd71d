/*
 * Shows another player's head picture and wealth, and flies coins to this view. Init finds the
 * child objects and adds the animation component that the other methods rely on, so it must run
 * before any of them.
 */
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;

public class OtherInfoUIView : MonoBehaviour
{
    RawImage img_Head;

    Text txt_Wealth;
    NumAnimation numAnim;

    Zoom zoom;
    Transform mask;
    public void Init()
    {
        img_Head = transform.Find("Headimg/img_Head").GetComponent<RawImage>();
        mask = transform.Find("Headimg/mask");
        txt_Wealth = transform.Find("Wealth/txt_Wealth").GetComponent<Text>();

        // The NumAnimation is added to the wealth text at runtime, and UpdateWealth hands every
        // new value to it.
        numAnim = txt_Wealth.gameObject.AddComponent<NumAnimation>();
        numAnim.Init();
        zoom = GetComponentInChildren<Zoom>();

    }

    public void SetHead(Texture head)
    {
        img_Head.texture = head;
    }

    public void UpdateWealth(int wealth)
    {
        numAnim.RollUpdate(wealth);
    }

    /// <summary>
    /// 1 hides the head mask, 2 shows it, and 3 hides the whole view; other values change nothing.
    /// </summary>
    public void UpdateState(int state)
    {
        if (state == 1)
        {
            mask.transform.localScale = Vector3.zero;
        }
        else if (state == 2)
        {
            mask.transform.localScale = Vector3.one;
        }
        else if (state == 3)
        {
            transform.localScale = Vector3.zero;
        }
    }

    public void FlutterCoint(Vector3 from)
    {
        FlappyUIPage.CallPageMethod<UICoin>("Flutter", from, transform.position);
        // Init takes zoom from the first Zoom among the children, so the view needs one under it.
        zoom.StartZoom(1);
    }
}
