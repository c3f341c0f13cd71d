/*
 * Tells whether the pointer is over something on the "Cannon" layer by raycasting up to 1000 units
 * from the main camera.
 */
using UnityEngine;
public static class CheckDoubleHandedFire
{
    static LayerMask layer = LayerMask.GetMask("Cannon");
    public static bool PCCheck()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        return Physics.Raycast(ray, out hit, 1000f, layer);
    }
    public static bool PhoneCheck()
    {
        // One touch over a cannon is enough; with no touches the result is false.
        for (int i = 0; i < Input.touchCount; i++)
        {
            Vector2 touchPos = Input.GetTouch(i).position;
            Ray ray = Camera.main.ScreenPointToRay(touchPos);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 1000f, layer))
            {
                return true;
            }
        }
        return false;
    }
    public static bool CheckCanFire()
    {
        // Only the touch check decides the result here.
        return PhoneCheck();
    }
}
