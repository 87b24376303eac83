/*
 * Reads the LevelReward table from the config database on first use and caches it as
 * LevelRewardConfig objects keyed by ID. Both getters run the same lazy check, so the first one
 * called performs the single load; loadConfigFromDB walks the rows, stopping at the first blank
 * ID, and processConfigData parses each 25-cell row.
 */
using System.Collections.Generic;
using System;

public class LevelRewardTable
{
    /// <summary>
    /// Shared by both getters; never reset to null, so a load that threw partway is not retried.
    /// </summary>
    private Dictionary<int, LevelRewardConfig> configs;
    /// <summary>
    /// Gives the cache itself, so a caller that edits it changes later lookups.
    /// </summary>
    public Dictionary<int, LevelRewardConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, LevelRewardConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public LevelRewardConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, LevelRewardConfig>();
            loadConfigFromDB();
        }
        // An absent ID is logged and gives null.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from LevelReward");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "LevelReward");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                // Any rows after this blank one are never loaded.
                return;
            }
            LevelRewardConfig configData = processConfigData(tableData[i]);
            // Add throws on a duplicate ID, and the rows added before it stay cached.
            configs.Add(configData.ID, configData);
        }
    }
    /// <summary>
    /// Every cell is parsed to int; group n of the triple starts at column 1 + 3 × (n − 1), so
    /// group 3 reads columns 7 to 9 and group 8 reads columns 22 to 24.
    /// </summary>
    private LevelRewardConfig processConfigData(List<string> configData)
    {
        LevelRewardConfig data = new LevelRewardConfig();
        // A short row is logged here; a 19-cell row, for instance, fails at column 19 and leaves
        // groups 7 and 8 at 0.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.LevelStarNum1 = TypeFunc.GetIntFromString(configData[1]);
            data.LevelStarReward1 = TypeFunc.GetIntFromString(configData[2]);
            data.RewardNum1 = TypeFunc.GetIntFromString(configData[3]);
            data.LevelStarNum2 = TypeFunc.GetIntFromString(configData[4]);
            data.LevelStarReward2 = TypeFunc.GetIntFromString(configData[5]);
            data.RewardNum2 = TypeFunc.GetIntFromString(configData[6]);
            data.LevelStarNum3 = TypeFunc.GetIntFromString(configData[7]);
            data.LevelStarReward3 = TypeFunc.GetIntFromString(configData[8]);
            data.RewardNum3 = TypeFunc.GetIntFromString(configData[9]);
            data.LevelStarNum4 = TypeFunc.GetIntFromString(configData[10]);
            data.LevelStarReward4 = TypeFunc.GetIntFromString(configData[11]);
            data.RewardNum4 = TypeFunc.GetIntFromString(configData[12]);
            data.LevelStarNum5 = TypeFunc.GetIntFromString(configData[13]);
            data.LevelStarReward5 = TypeFunc.GetIntFromString(configData[14]);
            data.RewardNum5 = TypeFunc.GetIntFromString(configData[15]);
            data.LevelStarNum6 = TypeFunc.GetIntFromString(configData[16]);
            data.LevelStarReward6 = TypeFunc.GetIntFromString(configData[17]);
            data.RewardNum6 = TypeFunc.GetIntFromString(configData[18]);
            data.LevelStarNum7 = TypeFunc.GetIntFromString(configData[19]);
            data.LevelStarReward7 = TypeFunc.GetIntFromString(configData[20]);
            data.RewardNum7 = TypeFunc.GetIntFromString(configData[21]);
            data.LevelStarNum8 = TypeFunc.GetIntFromString(configData[22]);
            data.LevelStarReward8 = TypeFunc.GetIntFromString(configData[23]);
            data.RewardNum8 = TypeFunc.GetIntFromString(configData[24]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
