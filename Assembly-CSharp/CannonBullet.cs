/*
 * Flies a pooled bullet forward at 200 units per second and returns it to the pool after duration
 * seconds or on touching any trigger.
 */
using UnityEngine;

/// <summary>
/// 这个脚本用于控制炮弹的休眠和持续飞行
/// </summary>
public class CannonBullet : MonoBehaviour
{
    private float timer;
    [SerializeField]
    private float duration = 1;

    private float speed = 200;

    private void Update()
    {
        timer += Time.deltaTime;
        if (timer > duration)
        {
            timer = 0;
            PoolManager.Instance.HideObjet(gameObject);
        }

        //炮弹持续飞行
        transform.position += transform.forward * speed * Time.deltaTime;
    }

    private void OnTriggerEnter(Collider other)
    {
        //炮弹是触发型的 , 与鱼发生碰撞 , 炮弹进入休眠
        PoolManager.Instance.HideObjet(gameObject);
    }

    /// <summary>
    /// Resets the lifetime so a reused bullet lives for a full duration.
    /// </summary>
    private void BeforeGetObject()
    {
        transform.localPosition = Vector3.zero;
        timer = 0;
    }
}
