/// <summary>
/// Which entry of General's server address list is used.
/// </summary>
public enum IPType
{
    Intranet,
    Internet
}
