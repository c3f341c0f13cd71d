/*
 * Passes game and account events to a StatsLogger by starting each logger call as a coroutine on
 * one MonoTools object, so each method returns once its coroutine has started. The constructor
 * builds the logger from this device's unique id and an endpoint made of General.instance.IP and
 * Port. Initialize runs Init to completion before it sends AppStart. Each event method starts one
 * logger coroutine. GameStop returns without reporting when the MonoTools or the logger is null,
 * and Quit does the same when the logger is null.
 */
using Stats;
using UnityEngine;

public class StatsSDK : IStatsSDK {

    private StatsLogger _statsLogger;

    /// <summary>
    /// This object runs every coroutine the class starts; the field initializer sets it before the
    /// constructor body runs.
    /// </summary>
    private MonoTools _monoTools = MonoTools.GetMono(false, "MonoTools");

    /// <summary>
    /// Port is read only in the constructor, so changing it afterwards does not change the logger's
    /// endpoint.
    /// </summary>
    public string Port = "5001";

    /// <summary>
    /// The logger reports to the stats gateway on the game server's host, at Port.
    /// </summary>
    public StatsSDK() {
        // General.instance must already exist when this object is built, because its IP is read
        // here.
        _statsLogger = StatsLogger.GetIns(1, "talberex-stats", SystemInfo.deviceUniqueIdentifier, General.instance.IP + ":" + Port, "talberex-Stats", "1.0.0");
    }

    public void Initialize() {
        _monoTools.StartCoroutine(IEInitialize());
    }

    System.Collections.IEnumerator IEInitialize() {
        Debug.Log(General.instance.IP);
        // Waiting on the nested coroutine keeps AppStart from being sent until Init has finished.
        yield return _monoTools.StartCoroutine(_statsLogger.Init());
        _monoTools.StartCoroutine(_statsLogger.AppStart());
    }

    public void Login(string userId, int loginType) {
        _monoTools.StartCoroutine(_statsLogger.Login(userId, loginType));
    }

    public void Logout(string userID) {
        _monoTools.StartCoroutine(_statsLogger.Logout(userID));
    }

    public void GameStart(string userID, int roundID) {
        _monoTools.StartCoroutine(_statsLogger.GameStart(userID, roundID));
    }

    public void GameStop(string userId, int roundId, bool quit, int level, int levelIdx, int remainTime) {
        if (_monoTools == null || _statsLogger == null)
        {
            return;
        }
        _monoTools.StartCoroutine(_statsLogger.GameStop(userId, roundId, quit, level, levelIdx, remainTime));
    }

    public void Relive(string userID, int type) {
        _monoTools.StartCoroutine(_statsLogger.Relive(userID, type));
    }

    public void Use(string userId, string goodsNo) {

    }

    public void Use(string userId, string goodsNo, int num) {
        _monoTools.StartCoroutine(_statsLogger.Use(userId, goodsNo, num));
    }

    public void Give(string userId, string goodsNo, int num) {
        _monoTools.StartCoroutine(_statsLogger.Give(userId, goodsNo, num));
    }

    public void Point(string userId, string point) {
        _monoTools.StartCoroutine(_statsLogger.Point(userId, point));
    }

    public void Buy(string userId, string goodsNo, int num, int amount) {
        _monoTools.StartCoroutine(_statsLogger.Buy(userId, goodsNo, num, amount));
    }

    public void RechargeReq(string userId, string orderNo, string itemNo, int amount, int virAmount, int payType) {
        _monoTools.StartCoroutine(_statsLogger.RechargeReq(userId, orderNo, itemNo, amount, virAmount, payType));
    }

    public void RechargeSuc(string userID, string orderNo) {
        _monoTools.StartCoroutine(_statsLogger.RechargeSuc(userID, orderNo));
    }

    public void Quit()
    {
        if (_statsLogger == null) 
        {
            return;
        }

        _monoTools.StartCoroutine(_statsLogger.AppStop());
    }
}
