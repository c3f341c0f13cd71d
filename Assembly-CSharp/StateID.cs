/// <summary>
/// States of an offline fish's state machine.
/// </summary>
public enum StateID
{
    Init,
    Swim,
    Attack,
    Return,
    Crash,
    Death
}
