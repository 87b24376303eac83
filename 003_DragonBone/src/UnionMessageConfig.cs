/*
 * Turns the UnionMessage table into UnionMessageConfig entries, each with an integer ID, an
 * integer type and a text string, and caches them in a dictionary built on first access. The
 * database read happens once per table instance, and rows are taken in order until the first row
 * whose ID cell is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnionMessageConfig
{
	public int ID;

	public int MessageType;

	public string MessageText;
}
public class UnionMessageTable
{
    private Dictionary<int, UnionMessageConfig> configs;
    #region public
    public UnionMessageTable()
    {
    }
    public Dictionary<int, UnionMessageConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionMessageConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public UnionMessageConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionMessageConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from UnionMessage");
            return null;
        }

        // Reached only after ContainsKey has confirmed the key, so the indexer cannot throw here.
        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionMessage");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            // The cell is compared against string.Empty exactly, so a cell holding only spaces
            // does not end the load and goes on to parsing.
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            UnionMessageConfig data = processConfigData(rawData[row]);
            configs.Add(data.ID, data);
        }
    }
    private UnionMessageConfig processConfigData(List<string> configData)
    {
        UnionMessageConfig config = new UnionMessageConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.MessageType = TypeFunc.GetIntFromString(configData[1]);
            // Copied unchanged from column 2; nothing here trims or formats it.
            config.MessageText = configData[2];
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
