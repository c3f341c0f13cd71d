// Stand-in for UnityEngine.Touch (Unity engine): one finger on the screen (set by the touch/drag/release commands).
namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }
}
