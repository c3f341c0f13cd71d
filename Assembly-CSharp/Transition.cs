/// <summary>
/// Events that move an offline fish's state machine from one state to another.
/// </summary>
public enum Transition
{
    Init,
    Crash,
    NoBlood,
    AttackComplete,
    BeHarmed,
    ReturnArrive,
    CrashArrive
}
