/*
 * Plain data for one Arena row; ArenaTable.processConfigData fills it in declaration order from
 * cells 0 to 18, keeping NameKey, IconAtlas and IconName as text and the rest as integers.
 */
using UnityEngine;

public class ArenaConfig
{
    public int ID;
    public string NameKey;
    public int Integral;
    public int Number;
    public string IconAtlas;
    public string IconName;
    public int EmailID;
    public int WinRewardID1;
    public int WinRewardNum1;
    public int WinRewardID2;
    public int WinRewardNum2;
    public int LoseRewardID1;
    public int LoseRewardNum1;
    public int LoseRewardID2;
    public int LoseRewardNum2;
    public int EverydayItemID;
    public int EverydayRewards;
    public int WeeklyItemID;
    public int WeeklyAward;

    public ArenaConfig()
    {
      
    }
}
