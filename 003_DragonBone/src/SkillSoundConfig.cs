/// <summary>
/// Holds one SkillSound row: an integer ID and an EffectName string.
/// </summary>
public class SkillSoundConfig
{
	public int ID;
	public string EffectName;
}
