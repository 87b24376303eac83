/*
 * Lazily loads the TalentSkill table from the config database into a dictionary keyed by each
 * row's first column, and serves lookups from it. Both public getters create the dictionary and
 * fill it on first use, so no separate initialise call is needed, and later calls reuse the cached
 * entries. Rows are read in order until one has an empty first cell. Each row becomes a
 * TalentSkillConfig by fixed column positions 0 through 15.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TalentSkillTable
{
    /// <summary>
    /// Null until the first getter call; after that it holds every loaded row, and nothing here
    /// sets it back to null.
    /// </summary>
    private Dictionary<int, TalentSkillConfig> configs;
    #region public
    public TalentSkillTable()
    {
    }
    public Dictionary<int, TalentSkillConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TalentSkillConfig>();
            // The dictionary is assigned before loading because loadConfigFromDB adds straight
            // into this field.
            loadConfigFromDB();
        }
        return configs;
    }
    public TalentSkillConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, TalentSkillConfig>();
            loadConfigFromDB();
        }

        // An unknown key is logged and yields null rather than throwing, so callers must check the
        // result.
        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from TalentSkill");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "TalentSkill");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            TalentSkillConfig data = processConfigData(rawData[row]);
            // Add throws on a repeated ID, which ends the load at that row and sends the exception
            // out through the getter that started it.
            configs.Add(data.ID, data);
        }
    }
    private TalentSkillConfig processConfigData(List<string> configData)
    {
        TalentSkillConfig config = new TalentSkillConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            config.TalentIconAtlas = configData[1];
            config.TalentIconName = configData[2];
            config.Name = configData[3];
            config.Des = configData[4];
            config.InitAtrri = TypeFunc.GetIntFromString(configData[5]);
            config.Number = TypeFunc.GetIntFromString(configData[6]);
            config.Growing = TypeFunc.GetIntFromString(configData[7]);
            config.Depletion = TypeFunc.GetIntFromString(configData[8]);
            config.DepGrow1 = TypeFunc.GetIntFromString(configData[9]);
            config.DepGrow2 = TypeFunc.GetIntFromString(configData[10]);
            config.DepGrow3 = TypeFunc.GetIntFromString(configData[11]);
            config.Skill = TypeFunc.GetIntFromString(configData[12]);
            config.OpenLevel = TypeFunc.GetIntFromString(configData[13]);
            config.AdvancedNewID = TypeFunc.GetIntFromString(configData[14]);
            config.AdvancedTxt = configData[15];
        }
        catch (Exception e)
        {
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion
}
