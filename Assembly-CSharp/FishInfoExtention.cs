/*
 * Turns two kinds of server fish-record lists into FishInfo lists. Each public extension walks its
 * list in order and hands every record's fields to the private builder. The builder copies the
 * ids, life and birth time unchanged and turns each vector through ToXYZ.
 */
using System.Collections.Generic;
using PBMessage;

/// <summary>
/// Turns the fish lists of the room messages (create room 20206, join room 20208) into the
/// game's FishInfo list.
/// </summary>
public static class FishInfoExtention
{
    public static List<FishInfo> ToFishInfo(this List<EVT.evt_20206_Fish> fishs)
    {
        // The result keeps the input's count and order, e.g. three records give three FishInfo. An
        // empty list gives an empty one, and the list must not be null.
        List<FishInfo> fishInfos = new List<FishInfo>(fishs.Count);
        foreach (EVT.evt_20206_Fish fish in fishs)
        {
            fishInfos.Add(ToFishInfo(fish.fishId, fish.fishConfId, fish.routeConfId, fish.postion, fish.rotation, fish.scale, fish.rotationY, fish.lifeValue, fish.birthTime));
        }
        return fishInfos;
    }

    public static List<FishInfo> ToFishInfo(this List<EVT.evt_20208_Fish> fishs)
    {
        List<FishInfo> fishInfos = new List<FishInfo>(fishs.Count);
        foreach (EVT.evt_20208_Fish fish in fishs)
        {
            fishInfos.Add(ToFishInfo(fish.fishId, fish.fishConfId, fish.routeConfId, fish.postion, fish.rotation, fish.scale, fish.rotationY, fish.lifeValue, fish.birthTime));
        }
        return fishInfos;
    }

    /// <summary>
    /// Both record types share this one mapping, so a new FishInfo field is set here and passed by
    /// both callers.
    /// </summary>
    private static FishInfo ToFishInfo(int fishId, int fishConfId, int routeConfId, EVT.evt_XYZ postion, EVT.evt_XYZ rotation, EVT.evt_XYZ scale, int rotationY, int lifeValue, int birthTime)
    {
        return new FishInfo
        {
            FishId = fishId,
            FishConfId = fishConfId,
            RouteConfId = routeConfId,
            Postion = ToXYZ(postion),
            Rotation = ToXYZ(rotation),
            Scale = ToXYZ(scale),
            RotationY = rotationY,
            LifeValue = lifeValue,
            BirthTime = birthTime
        };
    }

    /// <summary>
    /// The vectors are optional in these messages; a missing one becomes 0 0 0.
    /// </summary>
    private static XYZ ToXYZ(EVT.evt_XYZ xyz)
    {
        // Each call makes a new XYZ, so no two fish share one vector object.
        return xyz == null ? new XYZ() : new XYZ(xyz.x, xyz.y, xyz.z);
    }
}
