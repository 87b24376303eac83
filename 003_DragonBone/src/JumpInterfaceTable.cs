/*
 * Loads the JumpInterface table lazily and keeps it as JumpInterfaceConfig objects keyed by
 * JumpID. Either getter triggers the single load, in which loadConfigFromDB reads the rows and
 * processConfigData turns each into an object.
 */
using System.Collections.Generic;
using System;

public class JumpInterfaceTable
{
    private Dictionary<int, JumpInterfaceConfig> configs;
    public Dictionary<int, JumpInterfaceConfig> GetConfig()
    {
        if (null == configs) 
        {
            configs = new Dictionary<int, JumpInterfaceConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public JumpInterfaceConfig GetConfigByKey(int key)
    {
    	if (null == configs) 
        {
            configs = new Dictionary<int, JumpInterfaceConfig>();
            loadConfigFromDB();
        }
        // Keys here are JumpID values; a missing one is logged and returns null.
        if (false == configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from JumpInterface");
            return null; 
        }
        return configs[key];
    }
    private void loadConfigFromDB()
    {
        List<List<string>> tableData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "JumpInterface");
        for(int i = 0, count = tableData.Count; i < count; i++)
        {
            // if ID is empty, then it means this record is empty and stop to get the next record
            if (tableData[i][0] == string.Empty)
            {
                // Rows after the first blank first cell are not read.
                return;
            }
            JumpInterfaceConfig configData = processConfigData(tableData[i]);
            // The key comes from JumpID, which is parsed from column 0; a repeated value makes Add
            // throw out to the getter.
            configs.Add(configData.JumpID, configData);
        }
    }
    private JumpInterfaceConfig processConfigData(List<string> configData)
    {
        JumpInterfaceConfig data = new JumpInterfaceConfig();
        // All six columns are parsed to int; a short row is logged, and the object keeps defaults
        // for the cells it lacked.
        try
        {
            data.JumpID = TypeFunc.GetIntFromString(configData[0]);
            data.JumpSystem = TypeFunc.GetIntFromString(configData[1]);
            data.Parameter1 = TypeFunc.GetIntFromString(configData[2]);
            data.Parameter2 = TypeFunc.GetIntFromString(configData[3]);
            data.Parameter3 = TypeFunc.GetIntFromString(configData[4]);
            data.MercenaryID = TypeFunc.GetIntFromString(configData[5]);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return data;
    }
}
