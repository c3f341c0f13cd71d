using UnityEngine;
using System;

/// <summary>
/// Holds the waypoint and control point transforms
/// </summary>
namespace SWS
{
    [Serializable]
    public class BezierPoint
    {
        public Transform wp;
        /// <summary>
        /// Two slots for control point transforms belonging to waypoint wp.
        /// </summary>
        public Transform[] cp = new Transform[2];
    }
}
