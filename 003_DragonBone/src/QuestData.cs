/// <summary>
/// Quest records pair stored progress with a config reference that is not saved; QuestRelevantData
/// holds the daily quest counters.
/// </summary>
public class QuestData
{
    public int _ConfigID = new int();
    public int _AchieveData;
    public EventLogic _Logic;

    public QuestState _QuestState = new QuestState();

    //未存储的数据
    public QuestConfig _QuestConfig;
}

public class QuestRelevantData
{
    public int _TotleDailyQuestNum;

    int m_iFinishedDailyQuestNum = 0;
    public int _FinishedDailyQuestNum
    {
        get
        {
            return m_iFinishedDailyQuestNum;
        }
        set
        {
            m_iFinishedDailyQuestNum = value;
            // Every assignment, even of the same count, broadcasts a quest notice update.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.Quest);
        }
    }

    public int _RefreshDailyQuestLeftTimes;
    public int _DailyVitalityNum;
}
