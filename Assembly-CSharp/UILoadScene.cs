/*
 * Scene loading screen driven by an AsyncOperation passed as page data. Refresh picks a random tip
 * and starts JumpScene on the shared MonoTools object. JumpScene holds scene activation and moves
 * QST down one step per percent loaded. Once loading is done it finishes the bar to 100, slides
 * QST sideways off, and only then lets the scene activate. Hide and Active scale the page to zero
 * and one rather than deactivating it.
 */
using Flappy;
using Flappy.UI;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UILoadScene : FlappyUIPage
{
    public UILoadScene() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    private Animator sharkAnimator;
    private Transform QST;
    private Image image;
    private Text Tip;

    private Transform QSTShadow;
    ImageFlash _flashLights;
    MonoTools _monoTools;
    public override void Awake(GameObject go)
    {
        _monoTools = MonoTools.GetMono(true, "MonoTools");

        _flashLights = transform.GetComponentInChildren<ImageFlash>();
        sharkAnimator = this.transform.GetComponentInChildren<Animator>();
        QST = transform.Find("QST").transform;
        QSTShadow = transform.Find("img_Shadow");
        image = QST.GetComponent<Image>();
        Tip = this.transform.Find("tip").GetComponentInChildren<Text>();

        ShowPage<UILogo>();
        
    }

    public override void Active()
    {
        this.transform.localScale = UnityConstant.v3One;
    }
    public override void Refresh()
    {
        var op = this.data as AsyncOperation;
        if (op != null)
        {
            StartJumpScene(op);
        }
    }

    public override void Hide()
    {
        this.transform.localScale = UnityConstant.v3Zero;
    }

    void StartJumpScene(AsyncOperation op)
    {
        // Random.Range with ints excludes the upper bound, so the key is one of tips4 to tips11.
        Tip.text = LanguageMgr.instance.GetText(string.Format("tips{0}", Random.Range(4,12)));
        _monoTools.StartCoroutine(JumpScene(op));
        ClosePage<UILoadAssetTips>();
    }

    int displayProgress = 0;
    int toProgress = 0;

    IEnumerator JumpScene(AsyncOperation op)
    {
        displayProgress = 0;
        toProgress = 0;
        if (op != null)
        {

            // With activation held, Unity stops progress at 0.9, so the loop below ends when
            // loading is done.
            op.allowSceneActivation = false;
            while (op.progress < 0.9f)
            {
                toProgress = (int)(op.progress * 100);
                // 假装读条
                while (displayProgress < toProgress)
                {
                    ++displayProgress;
                    // Each percent moves QST 7.4 units down: 50 gives y -370, and 100 gives -740.
                    QST.transform.localPosition = new Vector3(0f, -7.4f, 0f) * displayProgress;

                    yield return UnityConstant.waitForEndOfFrame;
                }
                yield return null;
            }
            ClosePage<UILoading>();
            if (_flashLights)
            {
                _flashLights.Flash();
            }
            toProgress = 100;
            // 假装读条
            while (displayProgress < toProgress)
            {
                ++displayProgress;
                QST.transform.localPosition = new Vector3(0f, -7.4f, 0f) * displayProgress;
                yield return UnityConstant.waitForEndOfFrame;
            }
            float x = 0;
            float y = QST.transform.localPosition.y;
            // The shadow becomes a child of QST so it slides along with it.
            QSTShadow.SetParent(QST.transform);
            // Sixteen steps of 50 units take x from 0 to 800.
            while (x < 800)
            {
                x += 50;
                QST.transform.localPosition = new Vector3(x, y);
                yield return UnityConstant.waitForEndOfFrame;
            }

            op.allowSceneActivation = true;
             
            Hide();
        }
    }
}
