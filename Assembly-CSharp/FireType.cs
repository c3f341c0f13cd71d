/// <summary>
/// Fire modes of the offline cannons: straight ahead, at a locked fish, or at fish picked
/// automatically.
/// </summary>
public enum FireType
{
    Forward,
    Lock,
    Auto
}
