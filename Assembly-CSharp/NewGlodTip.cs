/*
 * Floating coin amount that drifts upward, grows, and then returns to the pool. Init caches the
 * Text and must run before UsedCoinText. UsedCoinText sets the color, the text, the start point,
 * and a target 350 units above the start.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewGlodTip : MonoBehaviour
{
    /// <summary>
    /// 金币移动到的位置： 角色位置
    /// </summary>
    private Vector3 triggerPosition;

    /// <summary>
    /// 文本信息
    /// </summary>
    private UnityEngine.UI.Text text;

    private Camera mainCamera;
    float _speed = 0.8f;
    float _zoom = 2f;
    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.Lerp(transform.position, triggerPosition, Time.deltaTime * _speed);
        transform.localScale = Vector3.Lerp(transform.localScale, Vector3.one * _zoom, Time.deltaTime * _speed);
        // Lerp by Time.deltaTime * 0.8 closes only a fraction of the gap each frame. So the tip
        // goes back to the pool after covering about 250 of the 350 units, with its scale reset to
        // one for reuse.
        if (Vector3.Distance(transform.position, triggerPosition) < 100f)
        {
            transform.localScale = Vector3.one;

            PoolManager.Instance.HideObjet(gameObject);
        }
    }

    public void Init()
    {
        text = transform.Find("Text").GetComponent<Text>();

        mainCamera = Camera.main;
    }

    public void UsedCoinText(int t_wealth, Vector3 fishPosition, float zoom = 2f)
    {
        _zoom = zoom;
        // Negative amounts show white and others show yellow.
        if (t_wealth < 0)
            text.color = Color.white;
        else
            text.color = Color.yellow;

        text.text = string.Format("{0:N0}", t_wealth);
        transform.position = fishPosition;
        triggerPosition = transform.position + new Vector3(0, 350, 0);
    }
}
