/*
 * Each frame, turns the object Speed degrees about each flagged local axis, so the actual speed
 * depends on frame rate.
 */
using UnityEngine;

public class ObjectRotate : MonoBehaviour
{
    public bool X;
    public bool Y;
    public bool Z;
    public float Speed = 1;

    void Update()
    {
        if (X)
        {
            transform.Rotate(Speed, 0, 0);
        }
        if (Y)
        {
            transform.Rotate(0, Speed, 0);
        }
        if (Z)
        {
            transform.Rotate(0, 0, Speed);
        }
    }
}
