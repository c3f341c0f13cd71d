/*
 * Fires one cannon: FireForward casts a ray from the main camera, and FireTarget turns the body
 * toward a point and casts from the muzzle. Both then share Fire. A ray hitting a collider tagged
 * "fish" raises "BulletHitFish" and places a pooled bullet near the hit point; on a miss the
 * bullet goes down the ray instead. Each shot then plays the recoil animation, the sound and the
 * parent's fire effect. While IsLock is true, both fire calls do nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 炮倒/炮口，炮口可以旋转，延x轴和y轴，定死炮口在z轴射出
/// </summary>
public class Cannon : FlappyEventView, ICannon
{
    [SerializeField]
    protected string CannonBullet;

    protected AudioSource canonFireAudioSource;
    [SerializeField]
    protected Transform cannonBody;
    protected Vector3 originalPosition;
    protected Quaternion originalRatation;
    protected Transform cannonHead;
    protected Ray ray;

    protected Vector3 muzzleOffset = new Vector3(0, 0.5f, 0.025f);

    private void Start()
    {
        canonFireAudioSource = transform.GetComponent<AudioSource>();
        // The head is the first child of the body's second child; the rest pose is stored so
        // ResetCannon can return to it.
        cannonHead = cannonBody.GetChild(1).GetChild(0).transform;
        originalPosition = cannonBody.localPosition;
        originalRatation = cannonBody.localRotation;
    }

    protected void Fire()
    {
        if (FireRay(out RaycastHit hit))
        {
            // direction points from the hit back toward the cannon. Only hits farther than 10
            // units spawn a bullet, 6 units back along that line and flying toward the fish. For a
            // hit 30 units away, the bullet appears 24 units from the cannon. Nearer hits spawn
            // none.
            Vector3 direction = transform.position - hit.point;
            Vector3 directionNormalized = direction.normalized;
            if (direction.magnitude > 10)
            {
                Vector3 bulletTarget = hit.point + directionNormalized * 6;  //炮弹实际打到的位置为倒退6米
                SpawnBullet(-directionNormalized, bulletTarget);
            }
        }
        else
        {
            // On a miss the bullet starts 40 units ahead of the muzzle, along the shot.
            var targetPosition = transform.position + muzzleOffset + ray.direction * 40;
            SpawnBullet(ray.direction, targetPosition);
        }
        FireEffect();
    }

    /// <summary>
    /// 朝炮口方向射击
    /// </summary>
    public virtual void FireForward()
    {
        if (IsLock)
            return;
        ray = new Ray(Camera.main.transform.position, Camera.main.transform.forward);
        Fire();
    }

    /// <summary>
    /// 朝目标方向射击
    /// </summary>
    public virtual void FireTarget(Vector3 targetPosition)
    {
        if (IsLock)
            return;
        cannonBody.LookAt(targetPosition);
        // The muzzle offset is added in world axes, not rotated with the body.
        Vector3 muzzlePosition = transform.position + muzzleOffset;
        Vector3 direction = targetPosition - muzzlePosition;
        ray = new Ray(muzzlePosition, direction);
        Fire();
        this.Handle("OnFireTarget", targetPosition);
    }

    public void ResetCannon()
    {
        cannonBody.localPosition = originalPosition;
        cannonBody.localRotation = originalRatation;
    }

    /// <summary>
    /// 同步跟随炮身转动
    /// </summary>
    /// <param name="effect"></param>
    public void EffectFollow(Transform effect)
    {
        // Parenting the effect to the body makes it turn and recoil with the body, 0.02 units
        // ahead of it.
        effect.parent = cannonBody;
        effect.localEulerAngles = Vector3.zero;
        effect.localPosition = new Vector3(0, 0, 0.02f);
    }

    protected virtual void SpawnBullet(Vector3 direction, Vector3 point)
    {
        GameObject bullet = PoolManager.Instance.GetObject(CannonBullet);
        bullet.transform.position = point;
        bullet.transform.forward = direction;
    }

    protected virtual bool FireRay(out RaycastHit hit)
    {
        // The && stops before reading the collider when nothing is hit.
        if (Physics.Raycast(ray, out hit) && hit.collider.transform.tag.Equals("fish"))
        {
            BaseFish fish = hit.collider.transform.GetComponent<BaseFish>();
            BulletHitFishArgs args = new BulletHitFishArgs
            {
                HitPoint = hit.point,
                Fish = fish
            };
            this.Handle("BulletHitFish", args);
            return true;
        }
        return false;
    }

    protected virtual void FireEffect()
    {
        StartGunAnim();
        SendMessageUpwards("PlayFireEffect");
    }

    /// <summary>
    /// 开始动画
    /// </summary>
    protected void StartGunAnim()
    {
        // The body returns to its rest position before each recoil, which moves it 0.03 forward
        // and back twice, one frame per step; the head does the same three times with 0.035.
        cannonBody.localPosition = originalPosition;
        StartCoroutine(gunBodyAnimation());
        if (cannonHead != null)
        {
            StartCoroutine(gunHeadAnimation());
        }
        if (canonFireAudioSource.enabled)
        {
            canonFireAudioSource.Play();
        }
    }

    /// <summary>
    /// 炮身动画协成
    /// </summary>
    protected IEnumerator gunBodyAnimation()
    {
        for (int i = 0; i < 2; i++)
        {
            cannonBody.transform.Translate(0, 0, 0.03f);
            yield return null;
            cannonBody.transform.Translate(0, 0, -0.03f);
            yield return null;
        }
    }

    /// <summary>
    /// 炮头动画协成
    /// </summary>
    /// <returns></returns>
    protected IEnumerator gunHeadAnimation()
    {
        for (int i = 0; i < 3; i++)
        {
            cannonHead.transform.Translate(0, 0, 0.035f);
            yield return null;
            cannonHead.transform.Translate(0, 0, -0.035f);
            yield return null;
        }
    }

    /// <summary>
    /// 设置是否锁定 锁定返回 true 未锁定返回false
    /// </summary>
    public bool IsLock
    {
        get; set;
    }
}
