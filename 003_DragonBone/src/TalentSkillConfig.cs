/// <summary>
/// Plain holder for one talent skill record: string icon and text fields, plus integer fields such
/// as Growing, Depletion and OpenLevel.
/// </summary>
public class TalentSkillConfig
{
	public int ID;
	public string TalentIconAtlas;
	public string TalentIconName;
	public string Name;
	public string Des;
	public int InitAtrri;
	public int Number;
	public int Growing;
	public int Depletion;
	public int DepGrow1;
	public int DepGrow2;
	public int DepGrow3;
	public int Skill;
	public int OpenLevel;
	public int AdvancedNewID;
	public string AdvancedTxt;
}
