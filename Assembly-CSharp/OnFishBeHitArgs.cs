/*
 * Holds the ID and position of a fish that was hit.
 */
using UnityEngine;
public class OnFishBeHitArgs
{
    public int FishID;
    public Vector3 Position;
}
