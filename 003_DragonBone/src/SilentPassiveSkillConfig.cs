/// <summary>
/// Holds one SilentPassiveSkill row: an ID plus three integer trigger fields.
/// </summary>
public class SilentPassiveSkillConfig
{
	public int ID;
	public int TriggerType;
	public int Condition;
	public int TrigerParam;
}
