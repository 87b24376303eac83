/// <summary>
/// Plain data record of four public int fields, with no behavior.
/// </summary>
public class MercenaryExpConfig
{
	public int ID;
	public int Level;
	public int LevelExp;
	public int DigGoldBase;
}
