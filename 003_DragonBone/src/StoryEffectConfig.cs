/// <summary>
/// Holds one StoryEffect row: an integer ID, a Name and an EffectName.
/// </summary>
public class StoryEffectConfig
{
	public int ID;
	public string Name;
	public string EffectName;
}
