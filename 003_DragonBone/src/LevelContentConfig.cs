/// <summary>
/// One LevelContent row, filled in field order from columns 0 to 15; columns 1 to 5 stay strings
/// and the rest are parsed ints.
/// </summary>
public class LevelContentConfig
{
    public int ID;
    public string LevelName;
    public string LevelDesc;
    public string LevelMusic;
    public string InsetAtlas;
    public string InsetName;
    public int LevelFloor;
    public int LevelNum;
    public int Monster1;
    public int Monster2;
    public int Monster3;
    public int Monster4;
    public int ItemDrop1;
    public int ItemDrop2;
    public int ItemDrop3;
    public int ItemDrop4;
}
