/*
 * Creates empty GameObjects named "route" under a shared root, which is fetched once through
 * MonoTools when the class first initializes.
 */
using UnityEngine;


public class RouteFactory
{
    public static MonoTools RootObj = MonoTools.GetMono(false, "Routes");

    public static GameObject CreateRouteObj()
    {
        GameObject route = new GameObject("route");
        route.transform.SetParent(RootObj.transform);
        return route;
    }
}
