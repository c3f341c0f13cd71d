using UnityEngine;
using UnityEngine.UI;

public class PasswordState : MonoBehaviour {

    [SerializeField]
    private Sprite _show;

    [SerializeField]
    private Sprite _hide;

    [SerializeField]
    private Image _img_mark;

    private Toggle _toggle;
    
    /// <summary>
    /// The listener is added once, when the object is first made.
    /// </summary>
    void Awake() {
        _toggle = GetComponent<Toggle>();
        _toggle.onValueChanged.AddListener((b) => {
            if (b) {
                _img_mark.sprite = _show;
            } else {
                _img_mark.sprite = _hide;
            }
        });
    }
}
