/// <summary>
/// One played round in the record list: the seats with their results, when it was played (unix
/// seconds) and how long it took (seconds).
/// </summary>
public class Battle
{
    public Users users;
    public int date;
    public int consuming;

    public Battle(Users users, int date, int consuming)
    {
        this.users = users;
        this.date = date;
        this.consuming = consuming;
    }
}
