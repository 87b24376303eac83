/// <summary>
/// Holds one SkillFlyEffect row; the start and end offsets stay as strings.
/// </summary>
public class SkillFlyEffectConfig
{
	public int ID;
	public string Name;
	public string EffectName;
	public int HeightOffset;
	public int WidthOffset;
	public int BeforeOrAfter;
	public string StartOffsetPos;
	public string EndOffsetPos;
}
