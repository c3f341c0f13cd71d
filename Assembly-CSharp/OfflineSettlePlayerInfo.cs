/*
 * Fills one player's row on the offline settlement screen and animates the gold that moves into
 * their surplus. OnEnable caches the child widgets, so it must run before Init. CoinEffect first
 * shows the surplus as it was before this round. Coroutines then show gold tips for wealth and
 * score and, five seconds later, the final surplus.
 */
using System.Collections;
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;

public class OfflineSettlePlayerInfo : FlappyEventView
{
    private Text Nickname;
    private Text Wealth;
    private Text Bullet;
    private Text Score;
    private Text txt_Surplus;
    private Image img_HighLight;
    private int initBullet;
    private RawImage img_Head;

    private OverSettleCoinAnim[] overSettleCoinAnims;

    // Use this for initialization
    void OnEnable()
    {
        // Lookups repeat on every enable; Hide only zeroes the scale, so a hidden row does not
        // repeat them.
        img_HighLight = transform.Find("img_HighLight").GetComponent<Image>();
        img_Head = transform.Find("Headimg/RawImage").transform.GetComponent<RawImage>();
        Nickname = transform.Find("Image/Nickname").transform.GetComponent<Text>();
        Wealth = transform.Find("GameObject/Wealth/Text").transform.GetComponentInChildren<Text>();
        Bullet = transform.Find("GameObject/Bullet/Text").transform.GetComponentInChildren<Text>();
        txt_Surplus = transform.Find("GameObject/img_Surplus/txt_Surplus").GetComponent<Text>();
        Score = transform.Find("GameObject/img_Score/Score").GetComponent<Text>();
        initBullet = OfflineGameConfig.initBullet;

        overSettleCoinAnims = GetComponentsInChildren<OverSettleCoinAnim>();
    }

    public int userid;

    public void Init(UInfo uInfo)
    {
        img_Head.texture = AppPlayerData.GetHeadPic(uInfo.Userid);
        userid = uInfo.Userid;
        string newNickname = uInfo.Nickname.Replace("游客", LanguageMgr.instance.GetText("other6"));
        Nickname.text = string.Format("{0}", newNickname);
        Wealth.text = string.Format("{0:N0}", uInfo.Wealth);
        // The red number is bullets used plus nets bought, shown after a minus sign; with Bullet
        // 300, BuyWebCount 50 and initBullet 1000 the text reads -350/1,050 (separators follow the
        // current culture).
        Bullet.text = string.Format("-<color=#FF0000FF>{0:N0}</color>/{1:N0}", uInfo.Bullet + uInfo.BuyWebCount,
            uInfo.BuyWebCount + initBullet);
        Score.text = string.Format("{0:N0}", uInfo.Score);
        txt_Surplus.text = ToK(uInfo.Surplus);
        transform.localScale = Vector3.one;
        FlappyUIPage.ShowPage<UISettleGoldTips>();
    }

    public void CoinEffect(UInfo uInfo)
    {
        // Works back to the surplus before this round's wealth and score were added; for example,
        // 50000 - 20000 - 10000 gives 20000, shown as 20K. A negative result is held at 0.
        int surplusBefore = uInfo.Surplus - uInfo.Wealth - uInfo.Score;
        if (surplusBefore < 0)
        {
            surplusBefore = 0;
        }

        txt_Surplus.text = ToK(surplusBefore);
        base.StartCoroutine(WaitShowSurplus(uInfo));

        CoinAnim();
    }

    IEnumerator WaitShowSurplus(UInfo uInfo)
    {
        // Runs in parallel with the wait below, so the gold tips appear at 1 and 2 seconds and the
        // surplus updates at 5.
        base.StartCoroutine(WealthCountAnim(uInfo.Wealth, uInfo.Score));
        yield return new WaitForSeconds(5);
        txt_Surplus.text = ToK(uInfo.Surplus);
    }

    IEnumerator WealthCountAnim(int wealth, int score)
    {
        if (overSettleCoinAnims == null)
        {
            yield break;
        }
        yield return new WaitForSeconds(1);
        // Needs at least two OverSettleCoinAnim children: the first shows wealth, the second
        // score.
        overSettleCoinAnims[0].ShowGodlTips(wealth);

        yield return new WaitForSeconds(1);
        overSettleCoinAnims[1].ShowGodlTips(score);
    }

    public void CoinAnim()
    {
        foreach (OverSettleCoinAnim anim in overSettleCoinAnims)
        {
            // Every coin animation waits 3 seconds, then flies 5 coins.
            anim.Show(3, 5);
        }
    }

    private string ToK(int surplus)
    {
        int value = surplus;
        string showStr = string.Empty;
        // Values up to 9999 are shown in full; above that, integer division truncates, so 12345
        // becomes 12K and 10000 becomes 10K.
        if (value > 9999)
        {
            value = value / 1000;
            showStr = value + "K";
        }
        else
        {
            showStr = value.ToString();
        }
        return showStr;
    }

    public void SetHighLight(bool enable)
    {
        img_HighLight.enabled = enable;
    }

    /// <summary>
    /// Hides the row by zero scale instead of deactivating it; Init restores the scale to one.
    /// </summary>
    public void Hide()
    {
        transform.localScale = Vector3.zero;
    }
}
