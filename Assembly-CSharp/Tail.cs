/*
 * Launches a pooled TailEffect from the screen position of from to a given screen position. Both
 * points are converted to world points 2 units in front of the main camera, and MoveTo is called
 * with 2.
 */
using UnityEngine;

public class Tail : MonoBehaviour {

    [SerializeField]
    private Transform from;

    public void Move(Vector3 toPosition)
    {
        GameObject go = PoolManager.Instance.GetObject("TailEffect");
        go.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(from.position.x, from.position.y,2));
        Vector3 to = Camera.main.ScreenToWorldPoint(new Vector3(toPosition.x, toPosition.y, 2));
        Movement movement = go.GetComponent<Movement>();
        movement.MoveTo(to,2, null);
    }
}
