/*
 * On click, calls Callback with the serialized integer args; Callback has to be assigned first.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickCallback : MonoBehaviour, IPointerClickHandler {

    public System.Action<int> Callback;
    [SerializeField]
    private int args;

    public void OnPointerClick(PointerEventData eventData) {
        Callback(args);
    }
}
