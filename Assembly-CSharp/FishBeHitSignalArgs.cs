/*
 * Identifies a hit by the ids of the room, the bullet and the fish involved.
 */
using UnityEngine;

public class FishBeHitSignalArgs {

    public int RoomID;
    public int BulletID;
    public int FishID;
}
