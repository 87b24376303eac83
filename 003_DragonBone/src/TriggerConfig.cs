/*
 * Holds the Trigger table's rows as TriggerConfig objects with six integer columns, and loads them
 * lazily from the config database. The first call to either getter builds the dictionary and fills
 * it by reading rows until one has a blank first cell, parsing each cell by position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TriggerConfig
{
	public int ID;

	public int Type;

	public int ConditionType;

	public int Condition;

	public int CastDelay;

	public int CD;
}
public class TriggerTable
{
    private Dictionary<int, TriggerConfig> configs;
    #region public
    public TriggerTable()
    {
    }
    public Dictionary<int, TriggerConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TriggerConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public TriggerConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TriggerConfig>();
            // Because configs is set before loading, a load that throws part way leaves a
            // non-null, partly filled dictionary, and later calls return it without trying again.
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from Trigger");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Trigger");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            TriggerConfig data = processConfigData(rawData[row]);
            configs.Add(data.ID, data);
        }
    }
    private TriggerConfig processConfigData(List<string> configData)
    {
        TriggerConfig config = new TriggerConfig();

        try
        {
            // ID comes from column 0. If that parse throws, the config keeps ID 0 and is stored
            // under key 0.
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.Type = TypeFunc.GetIntFromString(configData[1]);
            config.ConditionType = TypeFunc.GetIntFromString(configData[2]);
            config.Condition = TypeFunc.GetIntFromString(configData[3]);
            config.CastDelay = TypeFunc.GetIntFromString(configData[4]);
            // Columns beyond index 5 are ignored.
            config.CD = TypeFunc.GetIntFromString(configData[5]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
