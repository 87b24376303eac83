/*
 * Serves the JuedouShop table as JuedouShopConfig objects keyed by ID, reading it from the config
 * database only on the first getter call. processConfigData parses each row and loadConfigFromDB
 * adds the results to the shared cache.
 */
using System.Collections.Generic;
using System;

public class JuedouShopTable
{
    private Dictionary<int, JuedouShopConfig> configs;
    /// <summary>
    /// Hands back the cached dictionary itself, so edits by a caller change what later lookups see.
    /// </summary>
    public Dictionary<int, JuedouShopConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, JuedouShopConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public JuedouShopConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, JuedouShopConfig>();
            loadConfigFromDB();
        }
        // An unknown ID is logged via DebugEx.Error and gives null.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from JuedouShop");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "JuedouShop");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                // Returning here drops every row that follows the blank one.
                return;
            }
            JuedouShopConfig configData = processConfigData(tableData[i]);
            configs.Add(configData.ID, configData);
        }
    }
    private JuedouShopConfig processConfigData(List<string> configData)
    {
        JuedouShopConfig data = new JuedouShopConfig();
        // Each of the five cells is parsed to int; an index error from a short row is logged
        // instead of thrown.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.ItemID = TypeFunc.GetIntFromString(configData[1]);
            data.ItemNum = TypeFunc.GetIntFromString(configData[2]);
            data.CurrencyType = TypeFunc.GetIntFromString(configData[3]);
            data.Price = TypeFunc.GetIntFromString(configData[4]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
