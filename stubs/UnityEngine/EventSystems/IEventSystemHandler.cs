// Stand-in for UnityEngine.EventSystems.IEventSystemHandler (Unity UI): the base of the pointer handler interfaces.
namespace UnityEngine.EventSystems
{
    /// <summary>Marks a component that receives UI events.</summary>
    public interface IEventSystemHandler
    {
    }
}
