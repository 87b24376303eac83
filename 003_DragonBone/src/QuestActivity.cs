/// <summary>
/// Implements QuestInterface with every operation as a no-op that ignores the quest ID passed in.
/// </summary>
public class QuestActivity :QuestInterface
{

    public QuestActivity()
    {
    }

    public  void AchieveQuest(int _iQuest)
    {

    }

    public  void RewardQuest(int _iQuest)
    {

    }

    public  void InitQuest(int _iQuest)
    {

    }

    public  void NextQuest(int _iQuest)
    {

    }
    public  void UnLockQuest(int _iQuest)
    {

    }
}
