/*
 * Turns each pointer click on this element into a ClickFeedBack event.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickFeedBack : FlappyEventView,IPointerClickHandler {

    public void OnPointerClick(PointerEventData eventData)
    {
        Handle("ClickFeedBack");
    }
}
