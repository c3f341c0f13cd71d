/*
 * Shows a cracked-glass screen effect, a sound and an optional vibration when a fish enters this
 * trigger while heading toward it. OnTriggerEnter checks the facing, the screen position, the
 * quality setting and a cooldown. GetTime holds hasEffet false for two seconds, so further hits in
 * that window are ignored. GlassBoom shows one Glass child at the fish's screen point for a second
 * and then hides it.
 */
using UnityEngine;

public class GlassBox : MonoBehaviour
{
    private AudioSource AudioGlassBoom;
    private Transform Glass;
    /// <summary>
    /// The rectangle is built from the screen size at the moment the component is created.
    /// </summary>
    private Rect bigFishscreenRect = new Rect(0, 0, Screen.width, Screen.height);//创建坐标矩形
    private Camera mainCamera;
    private Transform fishTransform;
    public static GlassBox instance;//本脚本静态实例
    private bool hasEffet = true;

    private void Awake()
    {
        instance = this;//获取本脚本实例
        AudioGlassBoom = transform.GetComponent<AudioSource>();//获取物体上的音频组件
        mainCamera = Camera.main;//主相机
        Glass = GameObject.Find("Canvas/Glass").transform;//获取玻璃特效物体
    }


    private void OnTriggerEnter(Collider obj)//当进入物体的碰撞器时
    {
        fishTransform = obj.transform;//获取进入物体的碰撞器的transform
        if (fishTransform.tag.Equals("fish"))//如果物体的碰撞器的标签是“Fish”
        {
            Fish fish = fishTransform.GetComponent<Fish>();//获取物体的碰撞器上的Fish脚本
            // Both dot products must be positive: the fish lies in front of this object and faces
            // back toward it, so a fish swimming away never triggers the effect.
            if (fish.isUsed && Vector3.Dot(transform.forward, fishTransform.transform.position - transform.position) > 0//如果脚本启用且面向物体
            && Vector3.Dot(fishTransform.transform.forward, transform.position - fishTransform.transform.position) > 0//并且鱼朝向本物体
            && bigFishscreenRect.Contains(fish.screenPos) && hasEffet && AppSettingInfo.QualityFlag != 2)
            {
                // GetTime runs up to its first yield at once, so hasEffet is already false and a
                // second fish entering in the same frame is blocked.
                StartCoroutine(GetTime());//开启协程，延迟2秒
                StartCoroutine(GlassBoom(fish.screenPos, 1));//开启协程，播放爆炸特效
                if (AudioGlassBoom.enabled)//如果音频组件的enable为true
                {
                    AudioGlassBoom.Play();//播放音频
                }
                if (AppSettingInfo.ShockFlag == 0)//如果震动开启
                {
                    Handheld.Vibrate();//震动
                }
            }
        }
    }

    private System.Collections.IEnumerator GlassBoom(Vector2 screenPos, int index)//爆炸特效 玻璃
    {
        Glass.transform.position = screenPos;//设置坐标
        // Scaling the child to one shows it and scaling it back to zero hides it, so the child
        // stays active the whole time.
        Glass.transform.GetChild(index).localScale = UnityConstant.v3One;//设置大小
        yield return UnityConstant.wait1s;//1秒
        Glass.transform.GetChild(index).localScale = UnityConstant.v3Zero;//设置大小
    }

    private System.Collections.IEnumerator GetTime()//延迟2秒方法
    {
        hasEffet = false;
        yield return UnityConstant.wait2s;//返回2秒
        hasEffet = true;
    }
}
