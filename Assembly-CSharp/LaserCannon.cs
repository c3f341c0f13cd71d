/*
 * Cannon that fires its laser in place of a pooled bullet.
 */
using UnityEngine;

/// <summary>
/// 激光炮
/// </summary>
public class LaserCannon : Cannon, ICannon
{
    [SerializeField]
    private Laser laserGun;

    protected override void SpawnBullet(Vector3 direction, Vector3 point)
    {
        laserGun.Fire();
    }
}
