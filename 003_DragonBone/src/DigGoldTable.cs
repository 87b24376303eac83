/*
 * Reads the DigGold table from the config database the first time GetConfig or GetConfigByKey is
 * called, and caches the rows in a dictionary keyed by their parsed ID. loadConfigFromDB walks the
 * raw string rows and processConfigData turns each one into a DigGoldConfig. Both getters share
 * that one cache.
 */
using System.Collections.Generic;
using UnityEngine;

public class DigGoldTable
{
    private Dictionary<int, DigGoldConfig> configs;
    public Dictionary<int, DigGoldConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, DigGoldConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public DigGoldConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, DigGoldConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from " + "DigGold");
            return null;
        }
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> ss = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "DigGold");

        int num = ss.Count;
        for (int i = 0; i < num; i++)
        {
            // A blank first column ends the whole load, so only rows above the first blank ID are
            // kept and rows below it are never read.
            if (ss[i][0] == System.String.Empty) return;
            DigGoldConfig item = processConfigData(ss[i]);
            configs.Add(item.ID, item);
        }
    }

    private DigGoldConfig processConfigData(List<string> configData)
    {
        DigGoldConfig tmpValue = new DigGoldConfig();
        // Any exception from indexing or parsing a column is logged, not rethrown, so the row is
        // still added with the fields read so far and the rest left at 0.
        try
        {
            tmpValue.ID = (int)TypeFunc.GetIntFromString(configData[0]);
            tmpValue.DigGoldTime = (int)TypeFunc.GetIntFromString(configData[1]);
            tmpValue.ConsumeItemID = (int)TypeFunc.GetIntFromString(configData[2]);
            tmpValue.ConsumeItemNum = (int)TypeFunc.GetIntFromString(configData[3]);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return tmpValue;
    }
}
