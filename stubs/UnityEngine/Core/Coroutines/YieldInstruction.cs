// Stand-in for UnityEngine.YieldInstruction (Unity engine): base of the engine's yield instructions.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
