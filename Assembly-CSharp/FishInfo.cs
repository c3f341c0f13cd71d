/// <summary>
/// One fish to spawn: its id in the room, its config and route, where and how it starts, its life
/// and when it was born. Member names follow the server's fish records.
/// </summary>
public class FishInfo
{
    public int FishId { get; set; }
    public int FishConfId { get; set; }
    public int RouteConfId { get; set; }
    public XYZ Postion { get; set; }
    public XYZ Rotation { get; set; }
    public XYZ Scale { get; set; }
    public int RotationY { get; set; }
    public int LifeValue { get; set; }
    public int BirthTime { get; set; }
}
