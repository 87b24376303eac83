/*
 * Caches the UnionMain table as UnionMainConfig objects keyed by ID, reading it from the config
 * database the first time GetConfig or GetConfigByKey runs. Rows are taken in order up to the
 * first blank ID cell, and each one is parsed by fixed positions: columns 3 and 4 stay as strings,
 * and the other five become integers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnionMainConfig
{
	public int ID;

	public int UnionLevel;

	public int UnionExp;

	public string UnionIconAtlas;

	public string UnionIconName;

	public int UnionMember;

	public int UnionEnergy;
}
public class UnionMainTable
{
    private Dictionary<int, UnionMainConfig> configs;
    #region public
    public UnionMainTable()
    {
    }
    public Dictionary<int, UnionMainConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionMainConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    /// <summary>
    /// Calling this before GetConfig works the same way, since it runs the same one-time load.
    /// </summary>
    public UnionMainConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionMainConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from UnionMain");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionMain");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            UnionMainConfig data = processConfigData(rawData[row]);
            // Keys come from the parsed ID column, not the row index, so gaps or unordered IDs in
            // the table are kept as they are.
            configs.Add(data.ID, data);
        }
    }
    private UnionMainConfig processConfigData(List<string> configData)
    {
        UnionMainConfig config = new UnionMainConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.UnionLevel = TypeFunc.GetIntFromString(configData[1]);
            config.UnionExp = TypeFunc.GetIntFromString(configData[2]);
            // The icon atlas and name are stored as the raw cell text.
            config.UnionIconAtlas = configData[3];
            config.UnionIconName = configData[4];
            config.UnionMember = TypeFunc.GetIntFromString(configData[5]);
            config.UnionEnergy = TypeFunc.GetIntFromString(configData[6]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
