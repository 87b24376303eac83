/// <summary>
/// Holds one SkillBindEffect row, mixing integer offsets with raw string fields.
/// </summary>
public class SkillBindEffectConfig
{
	public int ID;
	public string Name;
	public string EffectName;
	public int CareDir;
	public int HeightOffset;
	public int WidthOffset;
	public int BeforeOrAfter;
	public string OffsetPos;
}
