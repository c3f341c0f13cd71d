using UnityEngine;

/// <summary>
/// A cannon that the fire modes can drive: fire straight ahead, fire at a point, or turn back to
/// its resting pose.
/// </summary>
public interface ICannon
{
    /// <summary>
    /// Fires along the aim of the view.
    /// </summary>
    void FireForward();

    /// <summary>
    /// Fires at a world position.
    /// </summary>
    void FireTarget(Vector3 targetPosition);

    /// <summary>
    /// Returns the cannon to its original position and rotation.
    /// </summary>
    void ResetCannon();
}
