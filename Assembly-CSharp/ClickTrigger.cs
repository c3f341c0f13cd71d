/*
 * On click, sends the serialized event name up the hierarchy with this object's name as argument;
 * no receiver is required.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickTrigger : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    protected string eventName;

    public void OnPointerClick(PointerEventData eventData)
    {
        SendMessageUpwards(eventName, name, SendMessageOptions.DontRequireReceiver);
    }
}
