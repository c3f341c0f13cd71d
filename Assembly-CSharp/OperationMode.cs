/// <summary>
/// How the player fires: not chosen yet, holding the screen with one hand, touching the cannons
/// with both hands, or automatically.
/// </summary>
public enum OperationMode
{
    None,
    Singlehanded,
    DoubleHanded,
    Auto
}
