/*
 * Selectable toggle for one fish type. It shows the localized name and price and keeps PanelAuto's
 * confidList in step with its on/off state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishInfoAuto : MonoBehaviour
{
	private Text Name;										//名字
	private Text Price;										//价格
	public int confId;
	private Image image;
	private void Awake()
	{
		this.Name = transform.Find("Name").GetComponent<Text>();
		this.Price = transform.Find("Value").GetComponent<Text>();
		Name.font = Price.font = LanguageMgr.instance.SystemFont;
		image = transform.Find("FishImageAuto").GetComponent<Image>();
	}

	private void Start()
	{
		// The listener is added once in Start, so every toggle change goes through OnSelect.
		transform.GetComponent<Toggle>().onValueChanged.AddListener(delegate (bool isOn) { OnSelect(isOn); });
	}

	public void OnSelect(bool isOn)
	{
		if (isOn)
		{
			transform.GetComponent<Image>().color = new Color(0, 1, 0, 1);
			// Green marks a selected fish. Remove later takes out the first matching id.
			PanelAuto.instance.confidList.Add(confId);
		}
		else
		{
			transform.GetComponent<Image>().color = new Color(1, 1, 1, 1);
			PanelAuto.instance.confidList.Remove(confId);
		}
	}

	public void Init(int confId, FishConfigInfo fishConfigInfo)
	{
		this.confId = confId;
		// The name is set through a registered action, so LanguageMgr can refresh it for
		// Scene.Game when the language changes.
		System.Action action = () => {
			Name.text = string.Format("{0}", LanguageMgr.instance.GetText(string.Format("fishName{0}",confId)));
		};
		LanguageMgr.instance.AddAction(action, Scene.Game);
		// N2 gives two decimals with group separators. For example, 1234.5 becomes "1,234.50" in
		// an invariant-style culture.
		this.Price.text = string.Format("{0:N2}", fishConfigInfo.Price);
	}
}
