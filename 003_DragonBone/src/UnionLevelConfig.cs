/*
 * Loads the UnionLevel table from the config database into UnionLevelConfig objects and caches
 * them by ID. Both getters share one lazy check: on the first call the dictionary is created and
 * filled by reading rows in order, and from then on lookups only touch memory. Each row is read by
 * position across thirteen columns. LevelDesc, InsetAtlas and InsetName stay as strings, and all
 * other columns are parsed as integers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnionLevelConfig
{
	public int ID;

	public int UnionLevelLevel;

	public int UnionLevelExp;

	public int RelateLevelID;

	public int CostGold;

	public int EnterNum;

	public string LevelDesc;

	public int DropStaffID1;

	public int DropStaffID2;

	public int DropStaffID3;

	public string InsetAtlas;

	public string InsetName;

	public int BattleTime;
}
public class UnionLevelTable
{
    /// <summary>
    /// Filled once, then only read by the public getters below.
    /// </summary>
    private Dictionary<int, UnionLevelConfig> configs;
    #region public
    public UnionLevelTable()
    {
    }
    public Dictionary<int, UnionLevelConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionLevelConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public UnionLevelConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionLevelConfig>();
            loadConfigFromDB();
        }

        // A missing key is reported through DebugEx and returns null instead of raising
        // KeyNotFoundException.
        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from UnionLevel");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionLevel");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            UnionLevelConfig data = processConfigData(rawData[row]);
            configs.Add(data.ID, data);
        }
    }
    private UnionLevelConfig processConfigData(List<string> configData)
    {
        UnionLevelConfig config = new UnionLevelConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.UnionLevelLevel = TypeFunc.GetIntFromString(configData[1]);
            config.UnionLevelExp = TypeFunc.GetIntFromString(configData[2]);
            config.RelateLevelID = TypeFunc.GetIntFromString(configData[3]);
            config.CostGold = TypeFunc.GetIntFromString(configData[4]);
            config.EnterNum = TypeFunc.GetIntFromString(configData[5]);
            config.LevelDesc = configData[6];
            // Columns 7, 8 and 9 fill DropStaffID1 to DropStaffID3 in that order.
            config.DropStaffID1 = TypeFunc.GetIntFromString(configData[7]);
            config.DropStaffID2 = TypeFunc.GetIntFromString(configData[8]);
            config.DropStaffID3 = TypeFunc.GetIntFromString(configData[9]);
            config.InsetAtlas = configData[10];
            config.InsetName = configData[11];
            config.BattleTime = TypeFunc.GetIntFromString(configData[12]);
        }
        catch (Exception e)
        {
            // The exception is only logged. The caller still receives this config and adds it
            // under whatever ID was parsed, which is 0 if column 0 itself failed.
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
