/*
 * Loads the JueDou table once into a dictionary keyed by ID and answers whole-table and single-row
 * requests from it. The getters set up the dictionary, then loadConfigFromDB parses each row with
 * processConfigData.
 */
using System.Collections.Generic;
using System;

public class JueDouTable
{
    /// <summary>
    /// Null means not yet loaded; after the first getter call it is never set back to null.
    /// </summary>
    private Dictionary<int, JueDouConfig> configs;
    public Dictionary<int, JueDouConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, JueDouConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public JueDouConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, JueDouConfig>();
            loadConfigFromDB();
        }
        // An unknown ID is logged and returns null.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from JueDou");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "JueDou");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                // Everything after the first empty ID cell is left out.
                return;
            }
            JueDouConfig configData = processConfigData(tableData[i]);
            // A duplicate ID makes Add throw without being caught here.
            configs.Add(configData.ID, configData);
        }
    }
    private JueDouConfig processConfigData(List<string> configData)
    {
        JueDouConfig data = new JueDouConfig();
        // All five columns are parsed to int; a short row is logged and returned with defaults for
        // the missing fields.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.Ranking = TypeFunc.GetIntFromString(configData[1]);
            data.Coefficient1 = TypeFunc.GetIntFromString(configData[2]);
            data.Coefficient2 = TypeFunc.GetIntFromString(configData[3]);
            data.Coefficient3 = TypeFunc.GetIntFromString(configData[4]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
