/// <summary>
/// Config of one kind of fish in the round config: the wealth it pays, its speed and its life.
/// </summary>
public class FishConfigInfo
{
    public int Price { get; private set; }
    public int Speed { get; private set; }
    public int Life { get; private set; }

    public FishConfigInfo(int price, int speed, int life)
    {
        Price = price;
        Speed = speed;
        Life = life;
    }
}
