/*
 * Stores the UnionShopExp table, three integer columns per row, as UnionShopExpConfig objects
 * keyed by ID. The table is read from the config database on the first getter call and kept for
 * every later call on the same instance. Because the cache is an instance field, each new
 * UnionShopExpTable reads the table again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UnionShopExpConfig
{
	public int ID;

	public int UnionShopLevel;

	public int UnionShopExp;
}
public class UnionShopExpTable
{
    private Dictionary<int, UnionShopExpConfig> configs;
    #region public
    public UnionShopExpTable()
    {
    }
    public Dictionary<int, UnionShopExpConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionShopExpConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public UnionShopExpConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UnionShopExpConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from UnionShopExp");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UnionShopExp");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            // A blank ID cell ends the loop. If there is no blank row, every row up to
            // rawData.Count is loaded.
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            UnionShopExpConfig data = processConfigData(rawData[row]);
            configs.Add(data.ID, data);
        }
    }
    private UnionShopExpConfig processConfigData(List<string> configData)
    {
        UnionShopExpConfig config = new UnionShopExpConfig();

        try
        {
            // All three cells go through the same integer conversion. A row with fewer than three
            // cells throws inside the try and is still stored.
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.UnionShopLevel = TypeFunc.GetIntFromString(configData[1]);
            config.UnionShopExp = TypeFunc.GetIntFromString(configData[2]);
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
