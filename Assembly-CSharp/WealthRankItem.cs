/*
 * Shows one wealth ranking entry: rank, head picture, nickname, wealth, and a date and a time
 * split from one string. Ranks are zero-based, and the top three are drawn as sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class WealthRankItem : MonoBehaviour
{
    [SerializeField]
    private Sprite[] sprite_Ranking;
    [SerializeField]
    private RawImage rimg_Head;
    [SerializeField]
    private Image img_Ranking;
    [SerializeField]
    private Text txt_Ranking;
    [SerializeField]
    private Text txt_NickName;
    [SerializeField]
    private Text txt_Wealth;
    [SerializeField]
    private Text txt_Date;
    [SerializeField]
    private Text txt_Time;
    [SerializeField]
    private Image img_HighLight;

    /// <summary>
    /// ranking is zero-based. dateTime is split at its first space, so "A B" puts A in txt_Date and
    /// " B" in txt_Time.
    /// </summary>
    public void Init(int ranking,int wealth, int userID,string nickName,string dateTime)
    {
        UpdateRanking(ranking);
        rimg_Head.texture = AppPlayerData.GetHeadPic(userID);
        txt_NickName.text = nickName;
        txt_Wealth.text = wealth.ToString();
        string[] dateTimeArr = dateTime.Split(' ');
        txt_Date.text = dateTimeArr[0];
        // Replace removes every occurrence of the first part but keeps the separating space, so
        // the time text starts with a space. If there is no space, the time is empty.
        txt_Time.text = dateTime.Replace(dateTimeArr[0], string.Empty);
    }

    public void SetHighLight(bool enable)
    {
        img_HighLight.enabled = enable;
    }

    void UpdateRanking(int ranking)
    {
        // Ranks 0 to 2 use sprite_Ranking[ranking], so at least three sprites are needed. Rank 3
        // shows the text 4.
        bool isSpecialRanking = ranking < 3 ? true : false;
        txt_Ranking.enabled = !isSpecialRanking;
        img_Ranking.enabled = isSpecialRanking;
        if (isSpecialRanking)
        {
            img_Ranking.sprite = sprite_Ranking[ranking];
        }
        else
        {
            txt_Ranking.text = (ranking + 1).ToString();
        }
    }
}
