// Stand-in for UnityEngine.Input (Unity engine): mouse button 0, one touch and keys, set by the Host's typed
// commands (touch/drag/release/key) and applied at the start of the next frame; "Down" lasts one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private enum Kind
        {
            Touch,
            Drag,
            Release,
            Key
        }

        private static readonly List<KeyValuePair<Kind, Vector3>> s_Queue = new List<KeyValuePair<Kind, Vector3>>();
        private static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        private static readonly Gyroscope s_Gyro = new Gyroscope();
        private static Vector3 s_MousePosition;
        private static bool s_Held, s_Down, s_TouchActive;
        private static Touch s_Touch;

        internal static void QueueTouch(float x, float y) { s_Queue.Add(new KeyValuePair<Kind, Vector3>(Kind.Touch, new Vector3(x, y, 0f))); }
        internal static void QueueDrag(float x, float y) { s_Queue.Add(new KeyValuePair<Kind, Vector3>(Kind.Drag, new Vector3(x, y, 0f))); }
        internal static void QueueRelease() { s_Queue.Add(new KeyValuePair<Kind, Vector3>(Kind.Release, Vector3.zero)); }
        internal static void QueueKey(KeyCode key) { s_Queue.Add(new KeyValuePair<Kind, Vector3>(Kind.Key, new Vector3((int)key, 0f, 0f))); }

        internal static void Reset()
        {
            s_Queue.Clear();
            s_KeysDown.Clear();
            s_MousePosition = Vector3.zero;
            s_Held = s_Down = s_TouchActive = false;
            s_Touch = new Touch();
        }

        /// <summary>Ends last frame's edges and applies the queued commands.</summary>
        internal static void BeginFrame()
        {
            s_Down = false;
            s_KeysDown.Clear();
            if (s_TouchActive)
            {
                if (s_Touch.phase == TouchPhase.Ended || s_Touch.phase == TouchPhase.Canceled)
                {
                    s_TouchActive = false;
                }
                else
                {
                    s_Touch.phase = TouchPhase.Stationary;
                    s_Touch.deltaPosition = Vector2.zero;
                }
            }
            foreach (KeyValuePair<Kind, Vector3> e in s_Queue)
            {
                Vector3 p = e.Value;
                switch (e.Key)
                {
                    case Kind.Touch:
                        s_MousePosition = p;
                        s_Held = s_Down = s_TouchActive = true;
                        s_Touch = new Touch { position = p, deltaPosition = Vector2.zero, phase = TouchPhase.Began };
                        break;
                    case Kind.Drag:
                        Vector2 delta = p - s_MousePosition;
                        s_MousePosition = p;
                        if (s_TouchActive && s_Touch.phase != TouchPhase.Ended)
                        {
                            s_Touch.position = p;
                            s_Touch.deltaPosition += delta;
                            s_Touch.phase = s_Touch.phase == TouchPhase.Began ? TouchPhase.Began : TouchPhase.Moved;
                        }
                        break;
                    case Kind.Release:
                        if (s_Held)
                        {
                            s_Held = false;
                            s_Touch.phase = TouchPhase.Ended;
                        }
                        break;
                    case Kind.Key:
                        s_KeysDown.Add((KeyCode)(int)p.x);
                        break;
                }
            }
            s_Queue.Clear();
        }

        public static Vector3 mousePosition
        {
            get { return s_MousePosition; }
        }

        /// <summary>
        /// Only button 0 can be down in this stub, so buttons 1 and 2 always give false; in Unity
        /// they report the secondary and middle mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int button)
        {
            return button == 0 && s_Held;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && s_Down;
        }

        /// <summary>
        /// Never more than 1 in this stub, which keeps a single touch; Unity counts every finger
        /// touching the screen.
        /// </summary>
        public static int touchCount
        {
            get { return s_TouchActive ? 1 : 0; }
        }

        public static Touch GetTouch(int index)
        {
            if (index != 0 || !s_TouchActive)
            {
                throw new UnityException("Index out of bounds.");
            }
            return s_Touch;
        }

        public static Touch[] touches
        {
            get { return s_TouchActive ? new[] { s_Touch } : new Touch[0]; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_KeysDown.Contains(key);
        }

        public static Gyroscope gyro
        {
            get { return s_Gyro; }
        }
    }
}
