/// <summary>
/// Phase of a round: set up, counting down to the end, being played, over.
/// </summary>
public enum GameState
{
    Init,
    CD,
    Gaming,
    Over
}
