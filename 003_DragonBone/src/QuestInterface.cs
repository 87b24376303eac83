/// <summary>
/// Quest lifecycle steps, each addressed by an integer quest id.
/// </summary>
internal interface QuestInterface 
{
	void AchieveQuest (int _iQuest);
	void RewardQuest (int _iQuest);
	void InitQuest (int _iQuest);
	void NextQuest (int _iQuest);
	void UnLockQuest (int _iQuest);
}
