/// <summary>
/// A fighter that the player can choose. Stats run from 0 to 9; image is a sprite path for
/// Resources.Load.
/// </summary>
public class Character
{
    public int id;
    public string name;
    public string image;
    public int cost;
    public int attackValue;
    public int defendValue;
    public int complexValue;
}
