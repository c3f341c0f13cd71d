/// <summary>
/// How an attacking fish heads for the player: straight, or weaving from side to side.
/// </summary>
public enum AttackMoveState
{
    Line,
    Snake
}
