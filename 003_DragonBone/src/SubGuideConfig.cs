/// <summary>
/// Holds one SubGuide row; only NextSubGuide is a string and the rest are integers.
/// </summary>
public class SubGuideConfig
{
	public int ID;
	public int ActiveUI;
	public string NextSubGuide;
	public int EndControlType;
	public int EndEventID;
	public int DialogueID;
	public int MessageBoxID;
	public int ClickGuideID;
	public int SkipBox;
}
