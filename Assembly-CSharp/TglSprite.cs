/*
 * Swaps the sprite of the first Image on this object or its children between an on and an off
 * sprite. image is set in OnEnable, so SwitchSprite only works after the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class TglSprite : MonoBehaviour
{

    [SerializeField]
    private Sprite onSprite;

    [SerializeField]
    private Sprite offSprite;

    private Image image;

    private void OnEnable()
    {
        image = GetComponentInChildren<Image>();
    }

    public void SwitchSprite(bool isOn)
    {
        image.sprite = isOn ? onSprite : offSprite;
    }
}
