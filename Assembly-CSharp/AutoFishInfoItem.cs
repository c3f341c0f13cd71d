/*
 * One selectable row in a fish list, showing a localized fish name and a price. Init stores the
 * config id, gives LanguageMgr an action that fills the name for the Game scene, and hooks the
 * row's Toggle to OnSelect. OnSelect tints the row green when on and white when off, then passes
 * the state and id to OnInfoItemSelect if it is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AutoFishInfoItem : MonoBehaviour {
    Text Name;
    Text Price;
    public int confId;
    public Action<bool, int> OnInfoItemSelect;
    [HideInInspector]
    public Toggle Toggle;
    Image image;
    private void Awake() {
        Name = transform.Find("Name").GetComponent<Text>();
        Price = transform.Find("Value").GetComponent<Text>();

        Name.font = Price.font = LanguageMgr.instance.SystemFont;
        image = transform.Find("FishImageAuto").GetComponent<Image>();
    }
    public void OnSelect(bool isOn) {
        transform.GetComponent<Image>().color = isOn ? new Color(0, 1f, 0, 1) : new Color(1f, 1f, 1f, 1);
        if (OnInfoItemSelect != null) OnInfoItemSelect(isOn, confId);
    }
    public void Init(int confId, FishItem fishConfigInfo) {
        this.confId = confId;
        Action action = () => {
            Name.text = string.Format("{0}", LanguageMgr.instance.GetText("fishName" + confId));
        };
        LanguageMgr.instance.AddAction(action, Scene.Game);
        // N2 gives two decimals with group separators, so 1234.5 shows as "1,234.50" under an
        // English culture.
        Price.text = string.Format("{0:N2}", fishConfigInfo.price);
        Toggle = transform.GetComponent<Toggle>();
        Toggle.onValueChanged.AddListener(OnSelect);

    }

}
