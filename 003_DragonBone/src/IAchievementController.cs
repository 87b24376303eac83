/*
 * Declares what an achievement controller offers: it takes achievement data from server messages
 * (AchieveDetailData, AchieveData lists, AchieveList), exposes the current data as a list and as
 * an int-keyed dictionary of lists, and tracks which achievements are awarded.
 */
using System.Collections.Generic;

using Cmd;



public interface IAchievementController
{
    void LoadAllAchievementFromSrv();

    void onInitAchievementDataReceived(AchieveDetailData data);

    void ReloadtAchievementDataStore();

    void UpdateAchievementData(List<AchieveData> list);

    List<AchievementData> GetCurrentShowAchievementData();

    Dictionary<int, List<AchievementData>> GetCurrentAchievementDictionary();

    void ChangePrizedAchievementData(int achieveid);

    void PopFinishedAchievement(AchieveList achieve_list);

  	int GetNotAwardAchievementNum();

    AchieveConditionDataStore GetAchieveConditionDataStore();

    void SetChallengeScore(int score);


}
