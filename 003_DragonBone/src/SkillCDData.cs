/// <summary>
/// Charge state of one final-skill slot: skill id, full charge and current charge, in seconds.
/// </summary>
public class SkillCDData{
	public int SkillId;
	public float SkillCD;
	public float SkillCDCount;
}
