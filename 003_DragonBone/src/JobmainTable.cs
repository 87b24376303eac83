/*
 * Caches the Jobmain table as JobmainConfig objects keyed by ID, loading it from the config
 * database the first time either getter runs. loadConfigFromDB reads all rows, stops at the first
 * blank ID, and passes each row to processConfigData, whose result is added to the shared
 * dictionary.
 */
using System.Collections.Generic;
using System;

public class JobmainTable
{
    private Dictionary<int, JobmainConfig> configs;
    public Dictionary<int, JobmainConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, JobmainConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public JobmainConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, JobmainConfig>();
            loadConfigFromDB();
        }
        // A lookup for an absent ID logs an error and returns null.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from Jobmain");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Jobmain");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                // Rows after this blank one stay unloaded.
                return;
            }
            JobmainConfig configData = processConfigData(tableData[i]);
            // Add throws on a repeated ID, and the exception escapes to the calling getter.
            configs.Add(configData.ID, configData);
        }
    }
    /// <summary>
    /// Columns 3, 4, 7 and 8 are stored as text; the rest are parsed to int.
    /// </summary>
    private JobmainConfig processConfigData(List<string> configData)
    {
        JobmainConfig data = new JobmainConfig();
        // A row shorter than 12 cells is logged here, and the object is returned with its
        // remaining fields at their defaults.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.ActorID = TypeFunc.GetIntFromString(configData[1]);
            data.ActorID2 = TypeFunc.GetIntFromString(configData[2]);
            data.IconAtlas = configData[3];
            data.IconName = configData[4];
            data.Level = TypeFunc.GetIntFromString(configData[5]);
            data.Item = TypeFunc.GetIntFromString(configData[6]);
            data.Description1 = configData[7];
            data.description2 = configData[8];
            data.Power = TypeFunc.GetIntFromString(configData[9]);
            data.Speed = TypeFunc.GetIntFromString(configData[10]);
            data.Health = TypeFunc.GetIntFromString(configData[11]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
