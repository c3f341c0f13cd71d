// Stand-in for UnityEngine.Space (Unity engine): the space of Transform.Translate/Rotate.
namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }
}
