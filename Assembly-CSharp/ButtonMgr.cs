/*
 * Hides and disables its button when SDKMgr reports that WX is not installed or that the area is
 * Global.
 */
using Flappy;
using UnityEngine;

public class ButtonMgr : MonoBehaviour
{
	void Start()
	{
		if (!SDKMgr.instance.WXAppInstalled || SDKMgr.instance.area.Equals(Area.Global))
		{
			this.transform.localScale = UnityConstant.v3Zero;
			this.transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
		}
	}
}
