/*
 * Shows a countdown that ticks down once per second from the number passed as page data, then
 * hides the page.
 */
using System.Collections;
using UnityEngine.UI;
using Flappy.UI;

public class UICountDown : FlappyUIPage {

	private Text txt_CountTime;

	public UICountDown() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None) { }

	public override void Awake(UnityEngine.GameObject go) {
		txt_CountTime = transform.GetComponentInChildren<Text>();
	}

	public override void Refresh() {
		// The page data must hold an int, or the cast throws; each Refresh starts its own
		// coroutine on _updateMono.
		_updateMono.StartCoroutine(IECountTime((int)this.data));
	}

	private IEnumerator IECountTime(int time) {
		// From 3, the text shows 3, 2, 1 one second apart and the page then hides; zero or less
		// hides at once.
		while (time > 0) {
			txt_CountTime.text = time.ToString();
			yield return UnityConstant.wait1s;
			time--;
		}
		Hide();
	}
}
