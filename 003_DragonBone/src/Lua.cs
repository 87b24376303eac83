/*
 * Holds the Lua config table, where each row names a Lua file, a function and a parameter string
 * under an int ID and a Name. The table is read from the config database on the first GetConfig or
 * GetConfigByKey call and cached in a dictionary keyed by ID.
 */
using System;
using System.Collections.Generic;

public class LuaConfig
{
    public int ID;
    public string Name;
    public string LuaFile;
    public string LuaFunc;
    public string LuaParam;
}

public class LuaTable
{
    private Dictionary<int, LuaConfig> configs;

    public LuaTable()
    {
    }

    public Dictionary<int, LuaConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, LuaConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public LuaConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, LuaConfig>();
            loadConfigFromDB();
        }
        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from Lua");
            return null;
        }
        return configs[key];
    }

    void loadConfigFromDB()
    {
        List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Lua");
        int rowCount = dbTable.Count;
        for (int i = 0; i < rowCount; i++)
        {
            // A blank ID cell is treated as the end of the data, and the method returns without
            // reading further rows.
            if (dbTable[i][0] == string.Empty)
            {
                return;
            }
            else
            {
                LuaConfig record = processConfigData(dbTable[i]);
                configs.Add(record.ID, record);
            }
        }
    }

    /// <summary>
    /// Only the ID is converted to int. Name, LuaFile, LuaFunc and LuaParam are stored exactly as
    /// the cell strings.
    /// </summary>
    private LuaConfig processConfigData(List<string> configData)
    {
        LuaConfig config = new LuaConfig();
        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);

            config.Name = configData[1];
            config.LuaFile = configData[2];
            config.LuaFunc = configData[3];
            config.LuaParam = configData[4];
        }
        catch (Exception e)
        {
            // A row shorter than five cells is logged here and still returned, with the missing
            // strings left null.
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }
}
