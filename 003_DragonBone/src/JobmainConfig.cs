/// <summary>
/// One Jobmain row, filled in declaration order from columns 0 to 11 by JobmainTable.
/// </summary>
public class JobmainConfig
{
    public int ID;
    public int ActorID;
    public int ActorID2;
    public string IconAtlas;
    public string IconName;
    public int Level;
    public int Item;
    public string Description1;
    public string description2;
    public int Power;
    public int Speed;
    public int Health;
}
