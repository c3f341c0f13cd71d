/*
 * Handles a left click that hits this object's collider and not a UI element. It sends "On" + the
 * object's name + "Click" to this object and its parents, so an object named Map sends OnMapClick.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Collider))]
public class MouseDownTrigger : MonoBehaviour
{

    void Update()

    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            bool isHitPointOnMap = Physics.Raycast(ray, out hit);
            // 屏蔽UI
            bool isHitPointOnUI = EventSystem.current.IsPointerOverGameObject();
            // 点击到地图
            if (isHitPointOnMap && hit.collider.gameObject == gameObject && !isHitPointOnUI)
            {
                SendMessageUpwards("On" + name + "Click");
            }
        }
    }
}
