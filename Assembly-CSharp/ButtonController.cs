/*
 * On click, passes the serialized event name and args to Hande, which is called unchecked and so
 * has to be assigned before the first click.
 */
using UnityEngine;
using UnityEngine.EventSystems;
[RequireComponent(typeof(UnityEngine.UI.Button))]
public class ButtonController : MonoBehaviour, IPointerClickHandler
{
    [SerializeField]
    protected string eventName;
    public System.Action<string,object> Hande;
    protected object args;

    public void OnPointerClick(PointerEventData eventData)
    {
        Hande(eventName,args);
    }
}
