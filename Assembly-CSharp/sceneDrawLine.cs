using UnityEngine;

public class sceneDrawLine : MonoBehaviour
{
    Camera camera1;
    /// <summary>
    /// In the editor, draws the main camera frustum four times, pushed out by this object's z along
    /// forward, right, back and left.
    /// </summary>
    void OnDrawGizmos()
    {
        float z = this.transform.position.z;

        if (camera1 == null)
        {
            camera1 = Camera.main;
        }
        Gizmos.color = Color.green;
        // Only this frustum follows the camera rotation; the others use fixed yaws of 90, 180 and
        // 270.
        Gizmos.matrix = Matrix4x4.TRS(Vector3.zero + camera1.transform.forward * z, camera1.transform.rotation, Vector3.one);
        Gizmos.DrawFrustum(Vector3.zero, camera1.fieldOfView, camera1.farClipPlane, camera1.nearClipPlane, camera1.aspect);

        Gizmos.color = Color.red;
        Gizmos.matrix = Matrix4x4.TRS(Vector3.zero + camera1.transform.right * z, Quaternion.Euler(0, 90, 0), Vector3.one);
        Gizmos.DrawFrustum(Vector3.zero, camera1.fieldOfView, camera1.farClipPlane, camera1.nearClipPlane, camera1.aspect);

        Gizmos.color = Color.blue;
        Gizmos.matrix = Matrix4x4.TRS(Vector3.zero - camera1.transform.forward * z, Quaternion.Euler(0, 180, 0), Vector3.one);
        Gizmos.DrawFrustum(Vector3.zero, camera1.fieldOfView, camera1.farClipPlane, camera1.nearClipPlane, camera1.aspect);

        Gizmos.color = Color.yellow;
        Gizmos.matrix = Matrix4x4.TRS(Vector3.zero - camera1.transform.right * z, Quaternion.Euler(0, 270, 0), Vector3.one);
        Gizmos.DrawFrustum(Vector3.zero, camera1.fieldOfView, camera1.farClipPlane, camera1.nearClipPlane, camera1.aspect);
    }
}
