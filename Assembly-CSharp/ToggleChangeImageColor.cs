/*
 * Colours this object's Image from colors according to the toggle's state: index 0 when on, index
 * 1 when off, so colors needs at least two entries. The colour changes only on a value change, so
 * Awake does not set an initial colour.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[RequireComponent(typeof(Toggle))]
public class ToggleChangeImageColor : MonoBehaviour
{
    private Image img;

    [SerializeField]
    private Color[] colors;

    private Toggle toggle;

    void Awake()
    {
        img = GetComponent<Image>();
        toggle = GetComponent<Toggle>();
        toggle.onValueChanged.AddListener(OnToggleClick);
    }
    public void SetIndex(int index)
    {
        img.color = colors[index];
    }

    public void OnToggleClick(bool isOn)
    {
        SetIndex(isOn ? 0 : 1);
    }
}
