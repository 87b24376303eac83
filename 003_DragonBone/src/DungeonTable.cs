/*
 * Builds an ID-keyed cache of the Dungeon config table the first time GetConfig or GetConfigByKey
 * runs, reading every row through the database singleton. loadConfigFromDB stops at the first row
 * whose ID column is blank. processConfigData maps fourteen columns onto a DungeonConfig, keeping
 * the display name as a string and parsing everything else as ints.
 */
using System.Collections.Generic;
using UnityEngine;

public class DungeonTable
{
    /// <summary>
    /// Stays null until the first getter call; because it is assigned before loading, a load that
    /// throws partway is not retried.
    /// </summary>
    private Dictionary<int, DungeonConfig> configs;
    public Dictionary<int, DungeonConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, DungeonConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public DungeonConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, DungeonConfig>();
            loadConfigFromDB();
        }
        // A key absent from the table is reported through DebugEx.Error and answered with null
        // rather than an exception.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from " + "Dungeon");
            return null;
        }
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> ss = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Dungeon");

        int num = ss.Count;
        for (int i = 0; i < num; i++)
        {
            if (ss[i][0] == System.String.Empty) return;
            DungeonConfig item = processConfigData(ss[i]);
            // A repeated ID makes Add throw, which leaves the earlier rows cached and skips every
            // row after it.
            configs.Add(item.ID, item);
        }
    }

    private DungeonConfig processConfigData(List<string> configData)
    {
        DungeonConfig tmpValue = new DungeonConfig();
        // Columns are read in order, so a row cut off after column 8 keeps RankRewardItem3 and
        // RankRewardData3 but leaves the fourth pair, RankRewardGold, RankRewardToken and
        // RankReward at 0 after the logged exception.
        try
        {
            tmpValue.ID = (int)TypeFunc.GetIntFromString(configData[0]);
            tmpValue.DisplayedName = configData[1];
            tmpValue.Rank = (int)TypeFunc.GetIntFromString(configData[2]);
            tmpValue.RankRewardItem1 = (int)TypeFunc.GetIntFromString(configData[3]);
            tmpValue.RankRewardData1 = (int)TypeFunc.GetIntFromString(configData[4]);
            tmpValue.RankRewardItem2 = (int)TypeFunc.GetIntFromString(configData[5]);
            tmpValue.RankRewardData2 = (int)TypeFunc.GetIntFromString(configData[6]);
            tmpValue.RankRewardItem3 = (int)TypeFunc.GetIntFromString(configData[7]);
            tmpValue.RankRewardData3 = (int)TypeFunc.GetIntFromString(configData[8]);
            tmpValue.RankRewardItem4 = (int)TypeFunc.GetIntFromString(configData[9]);
            tmpValue.RankRewardData4 = (int)TypeFunc.GetIntFromString(configData[10]);
            tmpValue.RankRewardGold = (int)TypeFunc.GetIntFromString(configData[11]);
            tmpValue.RankRewardToken = (int)TypeFunc.GetIntFromString(configData[12]);
            tmpValue.RankReward = (int)TypeFunc.GetIntFromString(configData[13]);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return tmpValue;
    }
}
/// <summary>
/// One Dungeon row; RankRewardItemN and RankRewardDataN come from adjacent columns, e.g. pair 2
/// from columns 5 and 6.
/// </summary>
public class DungeonConfig
{
    public int ID;
    public string DisplayedName;
    public int Rank;
    public int RankRewardItem1;
    public int RankRewardData1;
    public int RankRewardItem2;
    public int RankRewardData2;
    public int RankRewardItem3;
    public int RankRewardData3;
    public int RankRewardItem4;
    public int RankRewardData4;
    public int RankRewardGold;
    public int RankRewardToken;
    public int RankReward;
}
