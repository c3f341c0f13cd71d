/*
 * Fills one player's row on a settlement panel from a UInfo record: head picture, name, wealth,
 * bullets, scores and a ready mark. OnEnable finds the child elements by path, so Init only works
 * after the object has been enabled. Hiding the row and switching the marks is done by scaling to
 * zero, not by deactivating.
 */
using Talberex;
using UnityEngine;
using UnityEngine.UI;

public class SettlePlayerInfo : MonoBehaviour {

	public int userid;
	
	Text Nickname;

	Text Wealth;

	Text Bullet;

	Transform Status;

	Text Score;

	Text ScoreTotal;

	private Transform readyMark;

	private Transform notReadyMark;

	/// <summary>
	/// Read from OfflineGameConfig on each enable and shown as the second number of the bullet
	/// text.
	/// </summary>
	private int initBullet;

	private RawImage img_Head;
	void OnEnable () {
		img_Head = transform.Find("Headimg/Mask/RawImage").transform.GetComponent<RawImage>();
		Nickname = transform.Find("img_Nickname_bg/Nickname").transform.GetComponent<Text>();
		Wealth = transform.Find("GameObject/Wealth").transform.GetComponentInChildren<Text>();
		Bullet = transform.Find("GameObject/Bullet").transform.GetComponentInChildren<Text>();
		Status = transform.Find("Status").transform;
		Score = transform.Find("img_Score_bg/Score").GetComponent<Text>();
		ScoreTotal = transform.Find("img_ScoreTotal_bg/ScoreTotal").GetComponent<Text>();
		initBullet = OfflineGameConfig.initBullet;
		readyMark = Status.Find("1").transform;
		notReadyMark = Status.Find("0").transform;
	}
	

	public void Init(UInfo uInfo)
	{
		Debug.Log("uInfo.Ready:" + uInfo.Ready);
		img_Head.texture = AppPlayerData.GetHeadPic(uInfo.Userid);
		userid = uInfo.Userid;
		// Replaces a fixed substring of the nickname with the localized text for key other6.
		string playerName = uInfo.Nickname.Replace("游客", LanguageMgr.instance.GetText("other6"));
		Nickname.text = string.Format("{0}",playerName);
		Wealth.text = string.Format("{0:N0}", uInfo.Wealth);
		// Bullet 1200 with initBullet 5000 shows -1,200/5,000 under a comma-grouping culture, with
		// the first number in red rich text.
		Bullet.text = string.Format("-<color=#FF0000FF>{0:N0}</color>/{1:N0}", uInfo.Bullet, initBullet);
		Score.text = string.Format("{0:N0}", uInfo.Score);
		ScoreTotal.text = string.Format("{0:N0}", uInfo.ScoreTotal);
		// Restores full scale in case Hide shrank this row earlier.
		transform.localScale = Vector3.one;
		// Only Ready == 1 counts as ready; any other value shows the not-ready mark.
		if (uInfo.Ready == 1)
		{
			ReadyState(true);
		}
		else
		{
			ReadyState(false);
		}
	}

	public void Hide()
    {
		transform.localScale = Vector3.zero;
    }

	/// <summary>
	/// This deactivates the whole Status object, and ReadyState does not reactivate it.
	/// </summary>
	public void HideState()
    {
		Status.gameObject.SetActive(false);
    }

	public void ReadyState(bool state)
    {
		if (state)
        {
			readyMark.transform.localScale = Vector3.one;
			notReadyMark.transform.localScale = Vector3.zero;
		}
		else
        {
			readyMark.transform.localScale = Vector3.zero;
			notReadyMark.transform.localScale = Vector3.one;
		}
	}
}
