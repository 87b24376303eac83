/*
 * Describes one row of the tower table and loads the whole table once, on first access, into a
 * dictionary keyed by the parsed ID. GetConfig and GetConfigByKey share the same lazy check, so
 * whichever is called first triggers the database read, and both then return data from the same
 * cached dictionary. Each row needs at least eleven cells. ID, TowerPhase and LevelRewardID are
 * parsed as integers, and the rest are stored as unchanged strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TowerConfig
{
	public int ID;

	public string TowerName;

	public int TowerPhase;

	public string TowerSubLevel;

	public string TowerPhaseDesc;

	public string TowerBackgroundPath;

	public string TowerBackgroundName;

	public string TowerText;

	public int LevelRewardID;

	public string LevelIconAtlas;

	public string LevelIconName;
}
public class TowerTable
{
    private Dictionary<int, TowerConfig> configs;
    #region public
    public TowerTable()
    {
    }
    /// <summary>
    /// Returns the cached dictionary itself, not a copy, so changes made by a caller are seen by
    /// every later lookup.
    /// </summary>
    public Dictionary<int, TowerConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TowerConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public TowerConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TowerConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from tower");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "tower");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            TowerConfig data = processConfigData(rawData[row]);
            // A second row with an ID already in use makes Add throw, which leaves later rows
            // unloaded and sends the exception out through the getter.
            configs.Add(data.ID, data);
        }
    }
    private TowerConfig processConfigData(List<string> configData)
    {
        TowerConfig config = new TowerConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.TowerName = configData[1];
            config.TowerPhase = TypeFunc.GetIntFromString(configData[2]);
            config.TowerSubLevel = configData[3];
            config.TowerPhaseDesc = configData[4];
            config.TowerBackgroundPath = configData[5];
            config.TowerBackgroundName = configData[6];
            config.TowerText = configData[7];
            config.LevelRewardID = TypeFunc.GetIntFromString(configData[8]);
            config.LevelIconAtlas = configData[9];
            config.LevelIconName = configData[10];
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
