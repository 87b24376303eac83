/*
 * Caches the Unlock table in a dictionary keyed by ID, with an ID, SystemType and Value per row,
 * all parsed as integers. The table is read from the config database once, when either getter
 * first finds the dictionary unset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnlockConfig
{
	public int ID;

	public int SystemType;

	public int Value;
}
public class UnlockTable
{
    private Dictionary<int, UnlockConfig> configs;
    #region public
    public UnlockTable()
    {
    }
    /// <summary>
    /// The same dictionary object is returned on every call, so edits by a caller change what
    /// GetConfigByKey later sees.
    /// </summary>
    public Dictionary<int, UnlockConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnlockConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public UnlockConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnlockConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from Unlock");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Unlock");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            // A blank ID cell ends the whole read, not just this row.
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            UnlockConfig data = processConfigData(rawData[row]);
            configs.Add(data.ID, data);
        }
    }
    private UnlockConfig processConfigData(List<string> configData)
    {
        UnlockConfig config = new UnlockConfig();

        try
        {
            // Only the first three cells are read; any extra columns are ignored.
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.SystemType = TypeFunc.GetIntFromString(configData[1]);
            config.Value = TypeFunc.GetIntFromString(configData[2]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
