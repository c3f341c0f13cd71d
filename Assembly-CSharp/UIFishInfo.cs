/*
 * Page that makes a Transform passed as data its own child; any other data is ignored.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

public class UIFishInfo : FlappyUIPage {

    public UIFishInfo() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) {  }

	public override void Refresh() {
		Transform trans = data as Transform;
        if (trans != null) {
            trans.SetParent(transform);
        }
	}
}
