/// <summary>
/// Holds one SubQuest row: an ID and its FirstQuestID, both integers.
/// </summary>
public class SubQuestConfig
{
	public int ID;
	public int FirstQuestID;
}
