/*
 * Maps the TriggerMore table into TriggerMoreConfig objects keyed by integer ID, loading all rows
 * from the config database the first time either getter is called. Only the ID is parsed; the
 * other two columns are kept as raw strings for callers to interpret.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TriggerMoreConfig
{
	public int ID;

	public string TriggerType;

	/// <summary>
	/// Kept as the cell text; no parsing or splitting happens in this loader.
	/// </summary>
	public string TriggerID;
}
public class TriggerMoreTable
{
    private Dictionary<int, TriggerMoreConfig> configs;
    #region public
    public TriggerMoreTable()
    {
    }
    public Dictionary<int, TriggerMoreConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TriggerMoreConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public TriggerMoreConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TriggerMoreConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from TriggerMore");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "TriggerMore");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            // Rows after the first one with an empty ID cell are never read.
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            TriggerMoreConfig data = processConfigData(rawData[row]);
            configs.Add(data.ID, data);
        }
    }
    private TriggerMoreConfig processConfigData(List<string> configData)
    {
        // A row needs at least three cells. A shorter row throws inside the try and is stored with
        // whatever fields were set before the failure.
        TriggerMoreConfig config = new TriggerMoreConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.TriggerType = configData[1];
            config.TriggerID = configData[2];
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
