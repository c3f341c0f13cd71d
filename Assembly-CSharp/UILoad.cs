/*
 * Splash page. On Refresh, a coroutine on the shared MonoTools object watches the Logo2 animation
 * and fades in the icp text each frame. Once that animation has played through, it dispatches
 * ShowUILoadCompletedSignal.
 */
using Flappy;
using Flappy.UI;
using Talberex.NetWork;
using strange.extensions.context.impl;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class UILoad : FlappyUIPage
{

    Text icpText;
    // 自增值
    float alpha = 0f;
    private Text Version;
    private Animator anim;
    private AnimatorStateInfo info;
    private MonoTools mono;
    public UILoad() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    [Inject] public ShowUILoadCompletedSignal ShowUILoadCompletedSignal { get; set; }
    public override void Awake(GameObject go)
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
        icpText = transform.Find("PanelLogo/icpText").GetComponent<Text>();
        Version = transform.Find("Panel/Version").transform.GetComponent<Text>();
        // Shows the version as "V" followed by AppBaseData.version.
        Version.text = string.Format("V{0}", AppBaseData.version);
        anim = transform.Find("PanelLogo/Logo2").GetComponent<Animator>();
        mono = MonoTools.GetMono(true, "MonoTools");
    }


    public override void Refresh()
    {
        // The coroutine runs on MonoTools, not on this page.
        mono.StartCoroutine(IEShow());

    }

    private IEnumerator IEShow()
    {

        while (true)
        {
            info = anim.GetCurrentAnimatorStateInfo(0);//获取第layerIndex层的动画状态
            // normalizedTime counts completed loops, so 1 means layer 0 has finished its first
            // full play; the signal then fires once and the coroutine ends.
            if (info.normalizedTime >= 1.0f)
            {
                ShowUILoadCompletedSignal.Dispatch();
                yield break;
            }
            // Alpha rises by 2/255 per frame, so the text is opaque after about 128 frames.
            // Because alpha is never reset, a second Refresh starts from the alpha already reached.
            alpha += 2f;
            icpText.color = new Color(0, 0, 0, alpha / 255);
            yield return null;
        }
    }
}
