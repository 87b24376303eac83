/*
 * Loads the UnionStaff table, five integer columns per row, into UnionStaffConfig objects cached
 * by ID. The first call to either public getter reads the whole table from the config database.
 * The columns map in order to ID, ItemID, AddExp, AddContribution and UnionLevelNum.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnionStaffConfig
{
	public int ID;

	public int ItemID;

	public int AddExp;

	public int AddContribution;

	public int UnionLevelNum;
}
public class UnionStaffTable
{
    private Dictionary<int, UnionStaffConfig> configs;
    #region public
    public UnionStaffTable()
    {
    }
    public Dictionary<int, UnionStaffConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionStaffConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    /// <summary>
    /// Returns null for an unknown key after logging it.
    /// </summary>
    public UnionStaffConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionStaffConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from UnionStaff");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionStaff");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            // This check reads only the first cell, so other empty cells do not stop the loop.
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            UnionStaffConfig data = processConfigData(rawData[row]);
            // With a repeated ID, Add throws and ends the load, and the exception leaves through
            // whichever getter started it.
            configs.Add(data.ID, data);
        }
    }
    private UnionStaffConfig processConfigData(List<string> configData)
    {
        UnionStaffConfig config = new UnionStaffConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.ItemID = TypeFunc.GetIntFromString(configData[1]);
            config.AddExp = TypeFunc.GetIntFromString(configData[2]);
            config.AddContribution = TypeFunc.GetIntFromString(configData[3]);
            config.UnionLevelNum = TypeFunc.GetIntFromString(configData[4]);
        }
        catch (Exception e)
        {
            // After a caught failure the returned object is incomplete, but it is inserted like
            // any other row.
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
