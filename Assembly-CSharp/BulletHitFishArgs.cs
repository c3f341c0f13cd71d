/*
 * Pairs a struck fish with the world-space point where the bullet hit.
 */
using UnityEngine;

public class BulletHitFishArgs  {


    public Vector3 HitPoint;
    public BaseFish Fish;

}
