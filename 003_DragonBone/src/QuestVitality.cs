/// <summary>
/// Rewards vitality quests locally as soon as they are achieved: the quest is marked Rewarded, its
/// RewardData1 is added to the daily vitality total, and both changes are posted. Init, next and
/// unlock do nothing.
/// </summary>
public class QuestVitality : QuestInterface
{
    public void AchieveQuest(int _iQuest)
    {
        RewardQuest(_iQuest);
    }

    public void RewardQuest(int _iQuest)
    {
        QuestData data = Singleton<QuestMG>.Ins.GetQuestData(_iQuest);
        data._QuestState = QuestState.Rewarded;
        int num = data._QuestConfig.RewardData1;
        Singleton<DataCenter>.Ins.m_QuestRelevantData._DailyVitalityNum += num;
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateData, _iQuest);
        EventMG.SysEvent.PostEvent(SysEventType.QuestSys_UpdateVitalityScore, Singleton<DataCenter>.Ins.m_QuestRelevantData._DailyVitalityNum);
    }

    public void InitQuest(int _iQuest)
    {

    }

    public void NextQuest(int _iQuest)
    {

    }

    public void UnLockQuest(int _iQuest)
    {

    }
}
