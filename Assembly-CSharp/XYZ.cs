/// <summary>
/// Three whole numbers: a position, an angle or a scale as the server and the configs send them.
/// </summary>
public class XYZ
{
    public int x;
    public int y;
    public int z;

    public XYZ()
    {
    }

    public XYZ(int x, int y, int z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }
}
