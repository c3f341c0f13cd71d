/// <summary>
/// Stats reporting used by commands and handlers. Every call only starts the report; none waits
/// for the stats server.
/// </summary>
public interface IStatsSDK
{
    /// <summary>
    /// Connects to the stats server and reports the application start.
    /// </summary>
    void Initialize();

    /// <summary>
    /// Reports that the user logged out.
    /// </summary>
    void Logout(string userId);

    /// <summary>
    /// Reports that the application stops.
    /// </summary>
    void Quit();

    /// <summary>
    /// Reports the start of a round.
    /// </summary>
    void GameStart(string userId, int roundId);

    /// <summary>
    /// Reports the end of a round.
    /// </summary>
    void GameStop(string userId, int roundId, bool quit, int level, int levelIdx, int remainTime);

    /// <summary>
    /// Reports goods given to the user.
    /// </summary>
    void Give(string userId, string goodsNo, int num);

    /// <summary>
    /// Reports a named point the user reached (e.g. "ad").
    /// </summary>
    void Point(string userId, string point);

    /// <summary>
    /// Reports goods the user used.
    /// </summary>
    void Use(string userId, string goodsNo, int num);
}
