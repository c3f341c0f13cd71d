/*
 * Cycles an Image through the sprites on each click, wrapping back to the first; SetIndex jumps
 * straight to a given entry.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class ChangeSprite : MonoBehaviour, IPointerClickHandler {

	private Image img;
	[SerializeField]
	private Sprite[] sprites;

	private Toggle toggle;

	void OnEnable () {
		img = GetComponent<Image>();
	}

	int _index;

    public void SetIndex(int index) {
        _index = index;
        img.sprite = sprites[_index];
    }
	void OnChangeState()
	{
		_index++;
		// With three sprites and _index at 2, a click gives 3 % 3 = 0, the first sprite.
		_index %= sprites.Length;

		img.sprite = sprites[_index];
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		OnChangeState ();
	}
}
