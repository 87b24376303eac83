/*
 * Caches the KeyWord table as ID-to-KeyWordConfig entries, loading it from the config database on
 * first use by either getter.
 */
using System.Collections.Generic;
using System;

public class KeyWordTable
{
    /// <summary>
    /// Set before loading and never cleared, so the table is loaded at most once per instance.
    /// </summary>
    private Dictionary<int, KeyWordConfig> configs;
    public Dictionary<int, KeyWordConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, KeyWordConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public KeyWordConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, KeyWordConfig>();
            loadConfigFromDB();
        }
        // Missing IDs log an error and yield null.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from KeyWord");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "KeyWord");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                // A blank ID ends the load, leaving later rows out.
                return;
            }
            KeyWordConfig configData = processConfigData(tableData[i]);
            // Add throws if two rows share an ID.
            configs.Add(configData.ID, configData);
        }
    }
    private KeyWordConfig processConfigData(List<string> configData)
    {
        KeyWordConfig data = new KeyWordConfig();
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            // Column 1 is kept as raw text; a one-cell row is logged and leaves KeyWord null.
            data.KeyWord = configData[1];
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
