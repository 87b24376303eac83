/*
 * Caches the user database's PlayerData table as key/value pairs, filled lazily on the first read
 * through GetConfig or GetConfigByKey. Writes go through DataBaseMG and then clear and reload the
 * whole cache, so later reads match the table.
 */
using System;
using System.Collections.Generic;

public class PlayerDataConfig
{
    public string Key;
    public string Value;
}

public class PlayerDataLocal
{
    private Dictionary<string,PlayerDataConfig> configs;

    public PlayerDataLocal()
    {

    }

    public Dictionary<string, PlayerDataConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<string, PlayerDataConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public PlayerDataConfig GetConfigByKey(string key)
    {
        if (configs == null)
        {
            configs = new Dictionary<string, PlayerDataConfig>();
            loadConfigFromDB();
        }

        // A missing key yields null rather than throwing.
        if (!configs.ContainsKey(key))
            return null;

        PlayerDataConfig config = new PlayerDataConfig();
        // The cached object itself is returned, so changing its Value changes the cache until the
        // next reload.
        config = configs[key];
        return config;
    }

    //update data into database
    public void UpdateIntoDB(string[] cols, string[] colsvalues, string selectkey,string selectvalue)
    {
        Singleton<DataBaseMG>.Ins.UpdateInto(DatabaseType.UserDB, "PlayerData", cols, colsvalues, selectkey, selectvalue);
        RefreshConfigDataFromDB();
    }

    //insert data into database
    public void InsertIntoDB(string[] values)
    {
        Singleton<DataBaseMG>.Ins.InsertInto(DatabaseType.UserDB, "PlayerData",values);
        RefreshConfigDataFromDB();
    }

    private void loadConfigFromDB()
    {
        List<List<string> > configsData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.UserDB, "PlayerData");
        int line_num = configsData.Count;
        for (int i = 0; i < line_num; i++)
        {
            // Loading stops at the first row whose first cell is empty, and later rows are
            // ignored.
            if (configsData[i][0] == string.Empty)
            {
                return;
            }

            PlayerDataConfig temp = processConfigData(configsData[i]);
            // The first cell is the key, so a repeated key makes Dictionary.Add throw and aborts
            // the load.
            configs.Add(temp.Key, temp);
        }
        
    }

    private PlayerDataConfig processConfigData(List<string> configData)
    {
        PlayerDataConfig config = new PlayerDataConfig();
        try
        {
            config.Key = configData[0];
            config.Value = configData[1];
        }
        catch (System.Exception e)
        {
            // A row with fewer than two cells is logged and kept with whatever fields were set,
            // leaving Value null.
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return config;
    }


    /// <summary>
    /// Creates the cache if it does not exist yet, then reloads it from the table.
    /// </summary>
    private void RefreshConfigDataFromDB()
    {
        if (configs == null)
            configs = new Dictionary<string, PlayerDataConfig>();
        configs.Clear();
        loadConfigFromDB();
    }
}
