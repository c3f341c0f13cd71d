// Stand-in for UnityEngine.EventSystems.PointerEventData (Unity UI): the data of a pointer event.
namespace UnityEngine.EventSystems
{
    /// <summary>The data of a pointer event such as a click.</summary>
    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }
    }
}
