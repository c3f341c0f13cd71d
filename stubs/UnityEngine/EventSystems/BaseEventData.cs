// Stand-in for UnityEngine.EventSystems.BaseEventData (Unity UI): the data every UI event carries.
namespace UnityEngine.EventSystems
{
    /// <summary>The data of a UI event, made for one event system (nothing in the game reads its members).</summary>
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }
}
