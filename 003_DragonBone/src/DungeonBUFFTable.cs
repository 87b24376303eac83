/*
 * Loads the DungeonBUFF config table into an ID-keyed dictionary on first use and answers later
 * lookups from that cache. Each raw row goes through processConfigData, which fills a
 * DungeonBUFFConfig with three text columns and four integer columns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DungeonBUFFTable
{
    /// <summary>
    /// Created just before the first load and never cleared, so the table is read once per instance
    /// even if that read ended early or threw.
    /// </summary>
    private Dictionary<int, DungeonBUFFConfig> configs;
    public Dictionary<int, DungeonBUFFConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, DungeonBUFFConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public DungeonBUFFConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, DungeonBUFFConfig>();
            loadConfigFromDB();
        }
        // An unknown key is logged and answered with null, so callers must check the result; when
        // the table is empty, every key takes this path.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from " + "DungeonBUFF");
            return null;
        }
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> ss = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "DungeonBUFF");

        int num = ss.Count;
        for (int i = 0; i < num; i++)
        {
            if (ss[i][0] == String.Empty) return;
            DungeonBUFFConfig item = processConfigData(ss[i]);
            configs.Add(item.ID, item);
        }
    }

    private DungeonBUFFConfig processConfigData(List<string> configData)
    {
        DungeonBUFFConfig tmpValue = new DungeonBUFFConfig();
        // Example: a row of seven values sets ID from column 0 through RelateEffect from column 6;
        // a six-value row throws on configData[6], is logged, and keeps RelateEffect at 0.
        try
        {
            tmpValue.ID = (int)TypeFunc.GetIntFromString(configData[0]);
            tmpValue.IconAtlas = configData[1];
            tmpValue.IconName = configData[2];
            tmpValue.AttributeType = configData[3];
            tmpValue.AttributeNum = (int)TypeFunc.GetIntFromString(configData[4]);
            tmpValue.CostNum = (int)TypeFunc.GetIntFromString(configData[5]);
            tmpValue.RelateEffect = (int)TypeFunc.GetIntFromString(configData[6]);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return tmpValue;
    }
}
/// <summary>
/// One DungeonBUFF row; the three string fields hold the column text as read, unparsed.
/// </summary>
public class DungeonBUFFConfig
{
    public int ID;
    public string IconAtlas;
    public string IconName;
    public string AttributeType;
    public int AttributeNum;
    public int CostNum;
    public int RelateEffect;
}
