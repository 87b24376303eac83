/// <summary>
/// Holds one SkillPreLoad row as six integers: an ID and five effect fields.
/// </summary>
public class SkillPreLoadConfig
{
	public int ID;
	public int BindEffect1;
	public int BindEffect2;
	public int BindEffect3;
	public int FlyEffect1;
	public int FlyEffect2;
}
