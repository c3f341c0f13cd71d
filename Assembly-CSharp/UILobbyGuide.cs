/*
 * Refresh hands CutPicture and Hide to a new Updater component. CutPicture shows the next of two
 * guide images on each click. It returns false when the page is inactive or when a click lands on
 * the last image.
 */
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;
public class UILobbyGuide : FlappyUIPage
{
    Image[] imgs;
    Button btn_Close;
    PageIndex pageIndex;
    int index = 0;
    public UILobbyGuide() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }
    public override void Awake(GameObject go)
    {
        var img_1 = transform.Find("img_Guide/img_Guide (1)").GetComponent<Image>();
        var img_2 = transform.Find("img_Guide/img_Guide").GetComponent<Image>();
        imgs = new Image[] { img_1, img_2 };

        btn_Close = transform.Find("btn_Close").GetComponent<Button>();
        btn_Close.onClick.AddListener(Hide);
        pageIndex = transform.GetComponentInChildren<PageIndex>();
    }

    public override void Refresh()
    {
        var updater = gameObject.AddComponent<Updater>();
        updater.AddAction(CutPicture, Hide);
    }

    bool CutPicture()
    {
        if (gameObject.activeSelf)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Example: with index 0 and two images, a click moves to index 1, shows img_Guide
                // and hides img_Guide (1); the next click returns false.
                if (imgs.Length - 1 > index)
                {
                    imgs[++index].transform.localScale = Vector3.one;

                    pageIndex.SetIndex(index);
                    if (index >= 1)
                        imgs[index - 1].transform.localScale = Vector3.zero;
                }
                else
                    return false;
            }
            return true;
        }
        return false;
    }
}
