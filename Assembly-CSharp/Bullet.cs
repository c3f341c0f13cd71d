using UnityEngine;

/// <summary>
/// A pooled bullet of Bullets: UsedBullet sends it from the muzzle to the trigger point, and it
/// is free again once it arrives.
/// </summary>
public class Bullet : MonoBehaviour
{
    public bool isUsed;

    private Transform _trigger;

    private float speed = 200;

    /// <summary>
    /// Puts the bullet at the muzzle facing the trigger point and lets it fly there.
    /// </summary>
    public void UsedBullet(Transform gunPoint, Transform trigger)
    {
        isUsed = true;
        _trigger = trigger;
        transform.position = gunPoint.position;
        transform.LookAt(trigger.position);
        gameObject.SetActive(true);
    }

    private void Update()
    {
        if (!isUsed)
        {
            return;
        }

        Vector3 toTrigger = _trigger.position - transform.position;
        float step = speed * Time.deltaTime;
        if (toTrigger.magnitude <= step)
        {
            // Arrived: the bullet sleeps until it is used again.
            transform.position = _trigger.position;
            isUsed = false;
            gameObject.SetActive(false);
            return;
        }

        transform.position += toTrigger.normalized * step;
    }
}
