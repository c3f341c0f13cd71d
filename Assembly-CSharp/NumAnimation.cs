using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rolls the number shown by the Text on its object towards a new value over a short time,
/// instead of jumping to it.
/// </summary>
public class NumAnimation : MonoBehaviour
{
    /// <summary>
    /// Seconds a roll takes.
    /// </summary>
    private const float RollTime = 0.5f;

    private Text _text;
    private long _shown;
    private long _from;
    private long _to;
    private float _elapsed = RollTime;

    /// <summary>
    /// Takes the Text on this object and starts from the number it shows (0 if none).
    /// </summary>
    public void Init()
    {
        _text = GetComponent<Text>();
        long.TryParse(_text.text, out _shown);
        _to = _shown;
        _elapsed = RollTime;
    }

    /// <summary>
    /// Rolls from the number shown now to value.
    /// </summary>
    public void RollUpdate(long value)
    {
        _from = _shown;
        _to = value;
        _elapsed = 0f;
    }

    void Update()
    {
        if (_text == null || _elapsed >= RollTime)
        {
            return;
        }
        _elapsed += Time.deltaTime;
        float t = Mathf.Clamp01(_elapsed / RollTime);
        _shown = _from + (long)((_to - _from) * (double)t);
        _text.text = _shown.ToString();
    }
}
