// Stand-in for UnityEngine.EventSystems.IPointerClickHandler (Unity UI): a component told of clicks on its object.
namespace UnityEngine.EventSystems
{
    /// <summary>Receives a click on its object (the `click` command of the Host sends it).</summary>
    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
