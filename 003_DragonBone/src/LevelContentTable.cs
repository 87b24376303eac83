/*
 * Loads the LevelContent table into a dictionary of LevelContentConfig keyed by ID the first time
 * GetConfig or GetConfigByKey runs, then serves every later request from that cache.
 * loadConfigFromDB reads all rows and stops at the first empty ID cell; processConfigData maps
 * each row's 16 cells to fields.
 */
using System.Collections.Generic;
using System;

public class LevelContentTable
{
    /// <summary>
    /// Null until first use; it is created before loading because loadConfigFromDB adds straight
    /// into it.
    /// </summary>
    private Dictionary<int, LevelContentConfig> configs;
    public Dictionary<int, LevelContentConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, LevelContentConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public LevelContentConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, LevelContentConfig>();
            loadConfigFromDB();
        }
        // A missing ID logs an error and returns null, so callers must check.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from LevelContent");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "LevelContent");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                return;
            }
			
            LevelContentConfig configData = processConfigData(tableData[i]);
            // Dictionary.Add throws on a duplicate ID, and the exception leaves the getter with
            // the earlier rows already cached.
            configs.Add(configData.ID, configData);
        }
    }
    private LevelContentConfig processConfigData(List<string> configData)
    {
        LevelContentConfig data = new LevelContentConfig();
        // Columns 1 to 5 are copied as text and columns 6 to 15 parsed to int; a row with fewer
        // than 16 cells is logged, and for example a 12-cell row leaves all four ItemDrop fields
        // at 0.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.LevelName = configData[1];
            data.LevelDesc = configData[2];
            data.LevelMusic = configData[3];
            data.InsetAtlas = configData[4];
            data.InsetName = configData[5];
            data.LevelFloor = TypeFunc.GetIntFromString(configData[6]);
            data.LevelNum = TypeFunc.GetIntFromString(configData[7]);
            data.Monster1 = TypeFunc.GetIntFromString(configData[8]);
            data.Monster2 = TypeFunc.GetIntFromString(configData[9]);
            data.Monster3 = TypeFunc.GetIntFromString(configData[10]);
            data.Monster4 = TypeFunc.GetIntFromString(configData[11]);
            data.ItemDrop1 = TypeFunc.GetIntFromString(configData[12]);
            data.ItemDrop2 = TypeFunc.GetIntFromString(configData[13]);
            data.ItemDrop3 = TypeFunc.GetIntFromString(configData[14]);
            data.ItemDrop4 = TypeFunc.GetIntFromString(configData[15]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
