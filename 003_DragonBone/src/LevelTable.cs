/*
 * Builds a lookup of level configurations keyed by level ID from the "level" table of the config
 * database. The table is loaded lazily: the first call to either getter creates the dictionary and
 * fills it, and later calls reuse it. Each row is turned into a LevelConfig by reading its cells
 * in fixed column order.
 */
using System;
using System.Collections.Generic;

public class LevelTable
{
    //configs store all levels
    Dictionary<int, LevelConfig> configs;

    public LevelTable()
    {
    }

    public Dictionary<int, LevelConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, LevelConfig>();
            // The dictionary must exist before this call, because loading adds rows straight into
            // it.
            loadConfigFromDB();
        }

        return configs;
    }

    public LevelConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, LevelConfig>();
            loadConfigFromDB();
        }

        // A missing key is logged and returns null rather than throwing, so callers must check for
        // null.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from level");
            return null;
        }

        return configs[key];
    }

    void loadConfigFromDB()
    {
        List<List<string>> levelContents = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "level");

        int dataCount = levelContents.Count;
        for (int j = 0; j < dataCount; j++)
        {
            List<string> configData = levelContents[j];

            // The first row with an empty ID cell ends the load, so any rows after it are ignored,
            // not skipped over.
            if (configData[0] == string.Empty)
            {
                break;
            }

            LevelConfig levelCon = processConfigData(configData);

            // Dictionary.Add throws on a duplicate ID, which stops the loop and keeps only the
            // rows added before it.
            this.configs.Add(levelCon.ID, levelCon);
        }            
    }

    LevelConfig processConfigData(List<string> configData)
    {
        LevelConfig levelCon = new LevelConfig();

        // Columns map by position, so the table layout must match indices 0 to 29 exactly.
        try
        {
            levelCon.ID = TypeFunc.GetIntFromString(configData[0]);
            levelCon.LevelName = configData[1];
            levelCon.LevelMusic = configData[2];
            levelCon.Type = TypeFunc.GetIntFromString(configData[3]);
            levelCon.LimityLevel = TypeFunc.GetIntFromString(configData[4]);
            levelCon.LevelLevel = TypeFunc.GetIntFromString(configData[5]);
            levelCon.MonsterLevel = TypeFunc.GetIntFromString(configData[6]);
            levelCon.TimeLimit = TypeFunc.GetIntFromString(configData[7]);
            levelCon.EliteId = TypeFunc.GetIntFromString(configData[8]);
            levelCon.Reward1 = TypeFunc.GetIntFromString(configData[9]);
            levelCon.FirstReward1 = TypeFunc.GetIntFromString(configData[10]);
            levelCon.RechargeReward1 = TypeFunc.GetIntFromString(configData[11]);
            levelCon.Reward2 = TypeFunc.GetIntFromString(configData[12]);
            levelCon.Reward2Consum = TypeFunc.GetIntFromString(configData[13]);
            levelCon.Reward2Num = TypeFunc.GetIntFromString(configData[14]);
            levelCon.RewardGold = TypeFunc.GetIntFromString(configData[15]);
            levelCon.EnterTime = TypeFunc.GetIntFromString(configData[16]);
            levelCon.PreLevel = configData[17];
            levelCon.Exp = TypeFunc.GetIntFromString(configData[18]);
            levelCon.KingdomExp = TypeFunc.GetIntFromString(configData[19]);
            levelCon.RoleNum = TypeFunc.GetIntFromString(configData[20]);
            levelCon.ResetCost = TypeFunc.GetIntFromString(configData[21]);
            levelCon.ItemId = TypeFunc.GetIntFromString(configData[22]);
            levelCon.ItemNum = TypeFunc.GetIntFromString(configData[23]);
            levelCon.RewardAtlas1 = configData[24];
            levelCon.RewardIcon1 = configData[25];
            levelCon.RewardAtlas2 = configData[26];
            levelCon.RewardIcon2 = configData[27];
            levelCon.CombatScore = TypeFunc.GetIntFromString(configData[28]);
            levelCon.RandomMonster = TypeFunc.GetIntFromString(configData[29]);
            
        }
        catch (Exception e)
        {
            // On failure the partly filled config is still returned. For example, a row of 10
            // cells sets fields up to Reward1 (index 9), then index 10 throws and later fields
            // keep their defaults.
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        } 

        return levelCon;        
    }

}
