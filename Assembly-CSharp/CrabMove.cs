using UnityEngine;

public class CrabMove : MonoBehaviour {
    [SerializeField]
    float length;
    [SerializeField]
    float speed;
    Vector3 originPos;
    void OnEnable() {
        originPos = transform.localPosition;
    }
    /// <summary>
    /// Restoring the start position means a later OnEnable records the same origin instead of a
    /// point part-way through the swing.
    /// </summary>
    void OnDisable() {
        transform.localPosition = originPos;
    }
	// Update is called once per frame
	void Update () {
        // PingPong moves offset back and forth between 0 and length; with speed 2 and length 1 it takes
        // 0.5 s each way.
        float offset = Mathf.PingPong(Time.time * speed, length);

        transform.localPosition = originPos + new Vector3(offset, 0, 0);
	}
}
