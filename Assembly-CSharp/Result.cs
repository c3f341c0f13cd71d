/// <summary>
/// A seat's result in a running round as the server keeps it. use is true when the server sent
/// one, which means the round of that room is already being played.
/// </summary>
public class Result
{
    public int wealth;
    public int bullet;
    public int score;
    public int scoreTotal;
    public bool use;

    public Result()
    {
    }

    public Result(int wealth, int bullet, int score, int scoreTotal, bool use)
    {
        this.wealth = wealth;
        this.bullet = bullet;
        this.score = score;
        this.scoreTotal = scoreTotal;
        this.use = use;
    }
}
