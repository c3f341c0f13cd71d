/*
 * Flips the Toggle's isOn on each pointer click unless Interactable is false. RoomSet clears
 * Interactable to lock these along with its toggles.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class ToggleTrigger : MonoBehaviour, IPointerClickHandler
{
	public bool Interactable = true;
	public void OnPointerClick(PointerEventData eventData)
	{
        if(!Interactable)
        {
			return;
        }
		Toggle toggle = GetComponent<Toggle>();
		toggle.isOn = !toggle.isOn;
	}
}
