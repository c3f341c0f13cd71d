/// <summary>
/// Config of one kind of bullet in the round config: its cost, its damage and its aim.
/// </summary>
public class Bullet_
{
    public int id;
    public int consume;
    public int hurt;
    public int aim;

    public Bullet_(int id, int consume, int hurt, int aim)
    {
        this.id = id;
        this.consume = consume;
        this.hurt = hurt;
        this.aim = aim;
    }
}
