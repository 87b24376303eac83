/*
 * Loads the UpanishadMainSkill table from the config database into UpanishadMainSkillConfig
 * objects and keeps them in a dictionary keyed by ID. The first call to either getter creates the
 * dictionary and fills it by reading rows in order until one has an empty first cell. Each row is
 * mapped across fourteen columns. The icon atlas and name pairs, Name and the two effect columns
 * stay as strings, while ID, MaxLevel, MercenaryLevel and the two unlock ID and level pairs are
 * parsed as integers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UpanishadMainSkillConfig
{
	public int ID;

	public string SkillIconAtlas;

	public string SkillIconName;

	public string DarkSkillIconAtlas;

	public string DarkSkillIconName;

	public string Name;

	public int MaxLevel;

	public int MercenaryLevel;

	public int UnlockID1;

	public int UnlockLevel1;

	public int UnlockID2;

	public int UnlockLevel2;

	public string ReadySkillEffect;

	public string CastSkillEffect;
}
public class UpanishadMainSkillTable
{
    private Dictionary<int, UpanishadMainSkillConfig> configs;
    #region public
    public UpanishadMainSkillTable()
    {
    }
    public Dictionary<int, UpanishadMainSkillConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UpanishadMainSkillConfig>();
            loadConfigFromDB();
        }
        return configs;
    }
    public UpanishadMainSkillConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UpanishadMainSkillConfig>();
            loadConfigFromDB();
        }

        if (configs.ContainsKey(key) == false)
        {
            DebugEx.Error("Can't find value for given key " + key + " from UpanishadMainSkill");
            return null;
        }

        return configs[key];
    }
    #endregion
    #region privacy
    private void loadConfigFromDB()
    {

        List<List<string>> rawData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UpanishadMainSkill");

        int rowNum = rawData.Count;
        for (int row = 0; row < rowNum; row++)
        {
            if (rawData[row][0] == string.Empty)
            {
                break;
            }

            UpanishadMainSkillConfig data = processConfigData(rawData[row]);
            configs.Add(data.ID, data);
        }
    }
    private UpanishadMainSkillConfig processConfigData(List<string> configData)
    {
        UpanishadMainSkillConfig config = new UpanishadMainSkillConfig();

        try
        {
            config.ID = TypeFunc.GetIntFromString(configData[0]);
            // The normal and dark icons each use an atlas column followed by a name column.
            config.SkillIconAtlas = configData[1];
            config.SkillIconName = configData[2];
            config.DarkSkillIconAtlas = configData[3];
            config.DarkSkillIconName = configData[4];
            config.Name = configData[5];
            config.MaxLevel = TypeFunc.GetIntFromString(configData[6]);
            config.MercenaryLevel = TypeFunc.GetIntFromString(configData[7]);
            // Columns 8 to 11 alternate ID then level: UnlockID1, UnlockLevel1, UnlockID2,
            // UnlockLevel2.
            config.UnlockID1 = TypeFunc.GetIntFromString(configData[8]);
            config.UnlockLevel1 = TypeFunc.GetIntFromString(configData[9]);
            config.UnlockID2 = TypeFunc.GetIntFromString(configData[10]);
            config.UnlockLevel2 = TypeFunc.GetIntFromString(configData[11]);
            // The effect columns 12 and 13 are stored as raw text, and a row must have fourteen
            // cells for CastSkillEffect to be set.
            config.ReadySkillEffect = configData[12];
            config.CastSkillEffect = configData[13];
        }
        catch (Exception e)
        {
            // The config is still returned after this, so a bad row is stored with its later
            // fields at default values.
            Debug.LogError("config load exception: " + e.ToString());
        }

        return config;
    }
    #endregion

}
