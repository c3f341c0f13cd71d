/// <summary>
/// Mode the game model is in; offline is play against AI players.
/// </summary>
public enum GameMode
{
    Offline
}
