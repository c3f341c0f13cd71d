// Stand-in for UnityEngine.Gizmos (Unity editor drawing): draws nothing (gizmos show only in the editor); colour and matrix are kept.
namespace UnityEngine
{
    /// <summary>Editor-only debug drawing; the player draws nothing.</summary>
    public sealed class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static Matrix4x4 matrix { get; set; }

        public static void DrawFrustum(Vector3 center, float fov, float maxRange, float minRange, float aspect)
        {
        }
    }
}
