using UnityEngine.EventSystems;

/// <summary>
/// UI checks for input code.
/// </summary>
public static class UITools
{
    /// <summary>
    /// Whether the pointer is over a UI object, so a touch there is not taken as a touch on the
    /// scene.
    /// </summary>
    public static bool CheckClickUI()
    {
        return EventSystem.current != null && EventSystem.current.IsPointerOverGameObject();
    }
}
