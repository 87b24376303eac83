/// <summary>
/// 系统事件类型
/// </summary>
public enum SysEventType
{//系统事件类型
    /// <summary>
    /// Values are explicit and contiguous from 0 to 10: quest events take 0 to 7, guide takes 8,
    /// and UI takes 9 and 10.
    /// </summary>
    QuestSys_UpdateData = 0,
    QuestSys_AchieveMainQuest = 1,
    QuestSys_DeleteDaily = 2,
    QuestSys_RefreshDaily = 3,
    QuestSys_SelectDailyItem = 4,
    QuestSys_RewardhDaily = 5,
    QuestSys_QuitVitalityPanel = 6,
    QuestSys_UpdateVitalityScore = 7,
    GuideSys_FinishSubGuide = 8,
    UISys_EnableUI = 9,
    UISys_DisableUI = 10,
};
