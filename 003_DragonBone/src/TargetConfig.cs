/*
 * Defines the row shape for the Target table and a loader that lazily reads the whole table from
 * the config database into a dictionary keyed by ID. Either getter triggers the one-time load.
 * Rows are mapped by position across columns 0 to 5: RangeParam is kept as the raw string and
 * every other column is parsed as an integer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TargetConfig
{
	public int ID;

	public int Aim;

	public int Team;

	public int RangeType;

	public string RangeParam;

	public int Warning;
}
public class TargetTable
{
    private Dictionary<int, TargetConfig> configs;
    #region public
    public TargetTable()
    {
    }
    public Dictionary<int, TargetConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TargetConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public TargetConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TargetConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from Target");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Target");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            // An empty first cell is treated as the end of the data, so this row and all rows
            // after it are skipped, even if later rows are filled.
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            TargetConfig data = processConfigData(rawData[row]);
            configs.Add(data.ID, data);
        }
    }
    private TargetConfig processConfigData(List<string> configData)
    {
        TargetConfig config = new TargetConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.Aim = TypeFunc.GetIntFromString(configData[1]);
            config.Team = TypeFunc.GetIntFromString(configData[2]);
            config.RangeType = TypeFunc.GetIntFromString(configData[3]);
            config.RangeParam = configData[4];
            config.Warning = TypeFunc.GetIntFromString(configData[5]);
        }
        catch (Exception e)
        {
            // If any read in the try throws, for example on a row shorter than six cells, the
            // partly filled config is still returned and added, and fields after the failing
            // column keep their defaults.
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
