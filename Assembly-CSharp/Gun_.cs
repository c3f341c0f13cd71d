using UnityEngine;

/// <summary>
/// The parts of one gun that firing moves: the gun, its body and its muzzle.
/// </summary>
public class Gun_
{
    public Transform GunTransform { get; private set; }
    public Transform GunBody { get; private set; }
    public Transform GunPoint { get; private set; }
    public Gun Gun { get; private set; }

    public Gun_(Transform gunTransform, Transform gunBody, Transform gunPoint, Gun gun)
    {
        GunTransform = gunTransform;
        GunBody = gunBody;
        GunPoint = gunPoint;
        Gun = gun;
    }
}
