/*
 * Lazily loads the ItemJump config table into a dictionary keyed by ID and serves it to callers.
 * The first call to either getter creates the dictionary and fills it through loadConfigFromDB,
 * which parses each row with processConfigData; later calls use the cache.
 */
using System.Collections.Generic;
using System;

public class ItemJumpTable
{
    private Dictionary<int, ItemJumpConfig> configs;
    public Dictionary<int, ItemJumpConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, ItemJumpConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public ItemJumpConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, ItemJumpConfig>();
            loadConfigFromDB();
        }
        // A missing ID is logged and yields null rather than throwing.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from ItemJump");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ItemJump");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                return;
            }
            ItemJumpConfig configData = processConfigData(tableData[i]);
            // A repeated ID makes Add throw out of the getter, leaving the earlier rows cached.
            configs.Add(configData.ID, configData);
        }
    }
    private ItemJumpConfig processConfigData(List<string> configData)
    {
        ItemJumpConfig data = new ItemJumpConfig();
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.JumpInterfaceID = TypeFunc.GetIntFromString(configData[1]);
            // Icon and name columns are kept as raw strings; only columns 0, 1, 5 and 6 are parsed
            // to int.
            data.IconAtlas = configData[2];
            data.IconName = configData[3];
            data.JumpName = configData[4];
            data.UnlockLevel = TypeFunc.GetIntFromString(configData[5]);
            data.RelateSystemID = TypeFunc.GetIntFromString(configData[6]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
