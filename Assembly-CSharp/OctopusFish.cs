public class OctopusFish : Fish
{
    public override void Init(int Speed, int TotalLifeValue, int Price, int FishId, int FishLife, SWS.PathManager path, bool move, float BirthTime)
    {
        base.Init(Speed, TotalLifeValue, Price, FishId, FishLife, path, move, BirthTime);
        // Notifies a handler with "CreateOctopus" and where the boss is once base setup has finished.
        Handle("CreateOctopus", transform.position);
    }
}
