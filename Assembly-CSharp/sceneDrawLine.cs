/*
 * Draws four editor gizmo frustums that match the main camera's field of view, clip planes and
 * aspect. Green points along the camera's forward, red to its right, blue behind it and yellow to
 * its left. Each frustum is shifted from the origin by this object's z position along that
 * direction.
 */
using UnityEngine;

public class sceneDrawLine : MonoBehaviour
{
    Camera mainCamera;
    void OnDrawGizmos()
    {
        float z = this.transform.position.z;

        // Cached on the first draw; the scene needs a camera tagged MainCamera.
        if (mainCamera == null)
        {
            mainCamera = Camera.main;
        }
        Gizmos.color = Color.green;
        Gizmos.matrix = Matrix4x4.TRS(Vector3.zero + mainCamera.transform.forward * z, mainCamera.transform.rotation, Vector3.one);
        Gizmos.DrawFrustum(Vector3.zero, mainCamera.fieldOfView, mainCamera.farClipPlane, mainCamera.nearClipPlane, mainCamera.aspect);

        Gizmos.color = Color.red;
        // Unlike the green frustum, this one and the next two use fixed world yaws of 90, 180 and
        // 270 degrees rather than the camera's rotation.
        Gizmos.matrix = Matrix4x4.TRS(Vector3.zero + mainCamera.transform.right * z, Quaternion.Euler(0, 90, 0), Vector3.one);
        Gizmos.DrawFrustum(Vector3.zero, mainCamera.fieldOfView, mainCamera.farClipPlane, mainCamera.nearClipPlane, mainCamera.aspect);

        Gizmos.color = Color.blue;
        Gizmos.matrix = Matrix4x4.TRS(Vector3.zero - mainCamera.transform.forward * z, Quaternion.Euler(0, 180, 0), Vector3.one);
        Gizmos.DrawFrustum(Vector3.zero, mainCamera.fieldOfView, mainCamera.farClipPlane, mainCamera.nearClipPlane, mainCamera.aspect);

        Gizmos.color = Color.yellow;
        Gizmos.matrix = Matrix4x4.TRS(Vector3.zero - mainCamera.transform.right * z, Quaternion.Euler(0, 270, 0), Vector3.one);
        Gizmos.DrawFrustum(Vector3.zero, mainCamera.fieldOfView, mainCamera.farClipPlane, mainCamera.nearClipPlane, mainCamera.aspect);
    }
}
