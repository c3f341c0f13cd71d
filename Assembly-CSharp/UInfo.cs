/// <summary>
/// One player's seat: who sits there and how the round goes for them. Member names follow the
/// fields of the server's user records, so those records copy into it by name. Bullet counts the
/// bullets spent this round, not the ones left.
/// </summary>
public class UInfo
{
    #region Member
    public int Userid { get; set; }
    public string Nickname { get; set; }
    public string Headimg { get; set; }
    public int Wealth { get; set; }
    public int Bullet { get; set; }
    public int Score { get; set; }
    public int ScoreTotal { get; set; }
    public int State { get; set; }
    public int Master { get; set; }
    public int Ready { get; set; }
    public Result Result { get; set; }

    /// <summary>
    /// Wealth the player had before an offline round (offline only).
    /// </summary>
    public int Surplus { get; set; }

    /// <summary>
    /// Bullets bought during an offline round (offline only).
    /// </summary>
    public int BuyWebCount { get; set; }
    #endregion

    #region Constructor
    public UInfo()
    {
    }

    public UInfo(int userid, int wealth, int bullet, int state, int master, string nickname, string headimg, int score, int scoreTotal, int ready, Result result)
    {
        Userid = userid;
        Wealth = wealth;
        Bullet = bullet;
        State = state;
        Master = master;
        Nickname = nickname;
        Headimg = headimg;
        Score = score;
        ScoreTotal = scoreTotal;
        Ready = ready;
        Result = result;
    }
    #endregion

    #region Method
    /// <summary>
    /// Takes the wealth and the spent bullets as the server counts them after a shot.
    /// </summary>
    public void Init(int wealth, int bullet)
    {
        Wealth = wealth;
        Bullet = bullet;
    }

    /// <summary>
    /// Adds spent bullets; a negative count gives bullets back.
    /// </summary>
    public void UpdateBullet(int bullet)
    {
        Bullet += bullet;
    }

    /// <summary>
    /// Adds won wealth.
    /// </summary>
    public void UpdateWealth(int wealth)
    {
        Wealth += wealth;
    }

    /// <summary>
    /// Takes the round's figures (wealth, bullets, score, total score) from a result record and
    /// keeps everything else of the seat.
    /// </summary>
    public void UpdateResult(UInfo result)
    {
        Wealth = result.Wealth;
        Bullet = result.Bullet;
        Score = result.Score;
        ScoreTotal = result.ScoreTotal;
    }
    #endregion
}
