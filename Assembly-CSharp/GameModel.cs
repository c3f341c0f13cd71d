/*
 * Shared in-game state: game state, mode (Offline by default), remaining time and bullets, settle
 * flag, operation mode, and an observable detail toggle.
 */
using UniRx;
using UnityEngine;
using Flappy.UI;

public class GameModel
{
    public GameState GameState;
    public GameMode GameMode = GameMode.Offline;
    public int RemainTime;

    public int RemainBullet;

    public bool IsSettle;

    public OperationMode OperationMode;

    public BoolReactiveProperty IsDetailed = new BoolReactiveProperty();
}
