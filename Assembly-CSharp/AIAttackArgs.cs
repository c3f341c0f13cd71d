/*
 * Data an AI user sends with each attack request: its ID, its yaw and its target.
 */
using UnityEngine;

public class AIAttackArgs
{
    public int UserID;
    public float UpdateAngle;
    public Transform AttackTarget;
}
