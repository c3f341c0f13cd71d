/*
 * Progress popup whose SetProgress moves the slider and prints the percent.
 */
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;

public class UILoadAssets : FlappyUIPage
{ 
    private Slider LoadSlider;
    private Text Progress;

    public UILoadAssets() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        LoadSlider = transform.Find("LoadSlider").transform.GetComponent<Slider>();
        Progress = transform.Find("LoadSlider/Progress").transform.GetComponent<Text>();
    }

    public void SetProgress(float progress)
    {
        LoadSlider.value = progress;
        // Progress is taken as 0 to 1, and the percent is truncated, so 0.456 shows "45%".
        Progress.text = string.Format("{0}%", (int)(progress * 100));
    }
}
