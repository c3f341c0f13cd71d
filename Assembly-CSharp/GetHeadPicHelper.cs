/*
 * Loads an asset of type T from Resources, using the numeric id as its path; returns null when
 * nothing matches.
 */
using UnityEngine;

public static class GetHeadPicHelper<T> where T : Object
{
    public static T GetPic(int headID)
    {
        return Resources.Load<T>(headID.ToString());
    }
}
