using UnityEngine;

/// <summary>
/// Shared values, made once, so hot code does not allocate them again.
/// </summary>
public static class UnityConstant
{
    public static readonly Vector3 v3Zero = Vector3.zero;
    public static readonly Vector3 v3One = Vector3.one;

    public static readonly WaitForSeconds wait0dot1s = new WaitForSeconds(0.1f);
    public static readonly WaitForSeconds wait0dot2s = new WaitForSeconds(0.2f);
    public static readonly WaitForSeconds wait1s = new WaitForSeconds(1f);
    public static readonly WaitForSeconds wait2s = new WaitForSeconds(2f);
    public static readonly WaitForEndOfFrame waitForEndOfFrame = new WaitForEndOfFrame();
}
