using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// The time left in the round, as minutes and seconds; the clock ticks in the last
/// ten seconds.
/// </summary>
public class UIGameTime : FlappyUIEventPage
{
    Text txt_Time;

    public UIGameTime() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        txt_Time = transform.Find("img_Time/txt_Time").GetComponent<Text>();
    }

    /// <summary>
    /// Seconds left, e.g. 75 shows 01:15; below zero shows 00:00.
    /// </summary>
    public void UpdateSurplus(int surplus)
    {
        if (surplus < 0)
        {
            surplus = 0;
        }
        txt_Time.text = string.Format("{0:D2}:{1:D2}", surplus / 60, surplus % 60);
        if (surplus > 0 && surplus <= 10)
        {
            Handle("RequestPlayAudio", SourceType.Timer);
        }
    }
}
