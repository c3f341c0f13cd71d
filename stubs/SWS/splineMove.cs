// Stand-in for SWS.splineMove (Simple Waypoint System): moves its transform from waypoint to
// waypoint of a PathManager, in straight lines at `speed` units per second, facing the direction
// of travel. At the end it stops (none), starts over at the first waypoint (loop) or turns back
// (pingPong).
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public enum LoopType
        {
            none,
            loop,
            pingPong
        }

        public float speed;
        public LoopType loopType = LoopType.none;
        /// <summary>
        /// Start moving by itself in Start.
        /// </summary>
        public bool onStart = false;

        private PathManager pathContainer;
        private bool moving;
        private int targetPoint;
        private int direction = 1;

        public void SetPath(PathManager newPath)
        {
            moving = false;
            pathContainer = newPath;
        }

        /// <summary>
        /// Puts the transform on the first waypoint and moves on from there.
        /// </summary>
        public void StartMove()
        {
            if (pathContainer == null)
            {
                return;
            }
            Vector3[] points = pathContainer.GetPathPoints();
            if (points.Length == 0)
            {
                return;
            }
            transform.position = points[0];
            targetPoint = 1;
            direction = 1;
            moving = points.Length > 1;
            if (moving)
            {
                Face(points[1] - points[0]);
            }
        }

        public void Stop()
        {
            moving = false;
        }

        public void ChangeSpeed(float value)
        {
            speed = value;
        }

        private void Start()
        {
            if (onStart)
            {
                StartMove();
            }
        }

        private void Update()
        {
            if (!moving)
            {
                return;
            }
            if (pathContainer == null)
            {
                moving = false;
                return;
            }
            Vector3[] points = pathContainer.GetPathPoints();
            if (points.Length < 2)
            {
                moving = false;
                return;
            }
            targetPoint = Mathf.Clamp(targetPoint, 0, points.Length - 1);

            // The distance of this frame may pass several waypoints (a high speed while a fish is
            // fast-forwarded); the number of steps is bounded for a path of zero length.
            float distance = speed * Time.deltaTime;
            Vector3 position = transform.position;
            for (int steps = 0; moving && distance > 0f && steps < 1000; steps++)
            {
                Vector3 toTarget = points[targetPoint] - position;
                float left = toTarget.magnitude;
                if (left > 0f)
                {
                    Face(toTarget);
                }
                if (distance < left)
                {
                    position += toTarget / left * distance;
                    break;
                }
                position = points[targetPoint];
                distance -= left;
                NextPoint(points, ref position);
            }
            transform.position = position;
        }

        private void NextPoint(Vector3[] points, ref Vector3 position)
        {
            int next = targetPoint + direction;
            if (next >= 0 && next < points.Length)
            {
                targetPoint = next;
                return;
            }
            switch (loopType)
            {
                case LoopType.loop:
                    position = points[0];
                    targetPoint = 1;
                    break;
                case LoopType.pingPong:
                    direction = -direction;
                    targetPoint += direction;
                    break;
                default:
                    moving = false;
                    break;
            }
        }

        private void Face(Vector3 heading)
        {
            if (heading.sqrMagnitude > 0f)
            {
                transform.rotation = Quaternion.LookRotation(heading);
            }
        }
    }
}
