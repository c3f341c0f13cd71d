// Stand-in for SWS.PathManager (Simple Waypoint System): a path whose waypoints are the child
// transforms of its object, in child order.
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour
    {
        /// <summary>
        /// The world positions of the waypoints, read now, so a path turned after it was handed out
        /// is followed as it is.
        /// </summary>
        internal Vector3[] GetPathPoints()
        {
            Vector3[] points = new Vector3[transform.childCount];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = transform.GetChild(i).position;
            }
            return points;
        }
    }
}
