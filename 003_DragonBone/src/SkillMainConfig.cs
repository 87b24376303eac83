/// <summary>
/// Holds one SkillMain row: numeric ID, type, target and range values, plus display text and three
/// unparsed string columns.
/// </summary>
public class SkillMainConfig
{
	public int ID;
	public string Name;
	public string Describe;
	public int FightingCoefficient;
	public string SkillIconAtlas;
	public string SkillIconName;
	public int SkillType;
	public int SubSkillID;
	public int Target;
	public int Range;
	public string AffectData;
	public string AffectUpanishadSkillID;
	public string DecreaseUpanishadSkillCD;
}
