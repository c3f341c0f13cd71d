/// <summary>
/// The four seats of a room; an empty seat is null.
/// </summary>
public class Users
{
    public UInfo U1 { get; set; }
    public UInfo U2 { get; set; }
    public UInfo U3 { get; set; }
    public UInfo U4 { get; set; }
}
