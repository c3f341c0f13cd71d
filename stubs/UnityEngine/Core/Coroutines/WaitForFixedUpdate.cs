// Stand-in for UnityEngine.WaitForFixedUpdate (Unity engine): resumes a coroutine after the next FixedUpdate.
namespace UnityEngine
{
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }
}
