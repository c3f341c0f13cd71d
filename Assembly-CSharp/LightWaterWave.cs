using UnityEngine;

/// <summary>
/// 光水波浪.
/// </summary>
[RequireComponent(typeof(Light))]
public class LightWaterWave : MonoBehaviour
{
    /// <summary>
    /// 光源.
    /// </summary>
    private Light _light;

    /// <summary>
    /// 贴图们.
    /// </summary>
    [SerializeField]
    private Texture[] _textures;

    /// <summary>
    /// 指数.
    /// </summary>
    private int index;

    /// <summary>
    /// 间隔，每隔几帧应用。
    /// </summary>
    [SerializeField]
    private int _interval = 1;

    // Use this for initialization
    void Awake()
    {
        _light = this.GetComponent<Light>();
    }

    // Update is called once per frame
    void Update()
    {
        // Advances one cookie frame every _interval frames; _interval must not be 0 because the
        // modulo would throw.
        if (Time.frameCount % _interval != 0)
            return;

        _light.cookie = _textures[index];

        index++;
        // Wraps back to the first texture; an empty array throws on the lookup above.
        index %= _textures.Length;
    }
}
