/*
 * Animates one floating coin-amount label. UsedCoinText writes the amount, puts the label at the
 * fish's screen position and marks it in use. Update then eases it 350 units upward while it grows
 * toward twice its size. Within 100 units of the target it is hidden by scale zero and becomes
 * free for GoldTips to reuse.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlodTip : MonoBehaviour
{
    private Vector3 triggerPosition;//目标位置向量
    public bool isUsed;//是否启用
    private Text text;
    private Camera mainCamera;
    private float _speed = 0.8f;//速度值


    private void Start()
    {
        text = transform.Find("Text").GetComponent<Text>();//获取Text组件
        mainCamera = Camera.main;//获取场景中主相机
    }
    private void Update()
    {
        if (isUsed)//如果启用
        {
            // Each frame covers a fraction Time.deltaTime*0.8 of the remaining gap, about 1.3% at
            // 60 fps, so the label slows as it nears the target.
            transform.position = Vector3.Lerp(transform.position, triggerPosition, Time.deltaTime * _speed);//更新坐标
            transform.localScale = Vector3.Lerp(transform.localScale, Vector3.one * 2, Time.deltaTime * _speed);//更新大小
        }
        // This check runs every frame, not only while the label is in use; with 350 units to go it
        // ends after about 250 units of travel.
        if (Vector3.Distance(transform.position, triggerPosition) < 100)//如果坐标和目标值的相差小于100
        {
            isUsed = false;//不启用
            transform.localScale = Vector3.zero;//更新大小
        }
    }

    /// <summary>
    /// 更新钱数
    /// </summary>
    /// <param name="t_wealth"> 需要增加或减少的钱数</param>
    /// <param name="fishPosition">生成初始点</param>
    public void UsedCoinText(int t_wealth, Vector3 fishPosition)
    {
        // N0 adds group separators and no decimals, so 12345 shows as 12,345 (the separator
        // depends on culture).
        text.text = string.Format("{0:N0}", t_wealth);
        transform.localScale = Vector3.one;
        Vector2 origanlPos = mainCamera.WorldToScreenPoint(fishPosition);//转换坐标
        transform.position = origanlPos;//设置坐标
        triggerPosition = transform.position + new Vector3(0, 350, 0);//设置目标位置
        isUsed = true;//启用
    }
}
