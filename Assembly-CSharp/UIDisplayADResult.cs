/*
 * Pop-up that shows a text value passed as page data. Its confirm and close buttons both just hide
 * it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Flappy.UI;

public class UIDisplayADResult : FlappyUIPage {
	private Text txt_Numb;
	private Button btn_Confirm;
	private Button btn_Close;

	public UIDisplayADResult() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

	public override void Awake(GameObject go) {
		txt_Numb = transform.Find("bg/txt_Number").GetComponent<Text>();
		btn_Confirm = transform.Find("bg/btn_Confirm").GetComponent<Button>();
		btn_Confirm.onClick.AddListener(this.Hide);
		btn_Close = transform.Find("bg/btn_Close").GetComponent<Button>();
		btn_Close.onClick.AddListener(this.Hide);
	}
	public override void Refresh() {
		// Data that is not a string leaves the previously shown text unchanged.
		if (data is string par) {
			txt_Numb.text = par;
		}
	}
}
