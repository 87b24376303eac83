/*
 * Loads the UpanishadSkill rows from the config database once, on the first request, into a
 * dictionary keyed by ID. Each row's string cells are turned into an UpanishadSkillConfig by
 * column position.
 */
using System; 
using System.Collections.Generic;


public class UpanishadSkillTable
{

    private Dictionary<int,UpanishadSkillConfig> configs;

    public UpanishadSkillTable()
    {
    }

    public Dictionary<int,UpanishadSkillConfig> GetConfig()
    {
        // Both accessors share this lazy check. Because configs is set before loading, a load that
        // throws part-way is not retried.
        if(configs == null)
        {
            configs = new Dictionary<int,UpanishadSkillConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public UpanishadSkillConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UpanishadSkillConfig>();
            loadConfigFromDB();
        }
        
        if (!configs.ContainsKey(key))
        {
            // A missing key is logged as an error and returns null, so callers must check for
            // null.
            DebugEx.Error("Can't find value for given key " + key + " from UpanishadSkill");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> configDataList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "UpanishadSkill");
        int count = configDataList.Count;
        for (int i = 0; i < count; i++)
        {
            // Reading stops at the first row whose first cell is empty, and all rows after it are
            // ignored.
            if (configDataList[i][0] == String.Empty)
                break;

            UpanishadSkillConfig config = processConfigData(configDataList[i]);
            // Add throws on a repeated ID, which ends the load with only the earlier rows cached.
            configs.Add(config.ID, config);
        }
    }

    private UpanishadSkillConfig processConfigData(List<string> configData)
    {
        UpanishadSkillConfig result = new UpanishadSkillConfig();

        try
        {
            result.ID				= TypeFunc.GetIntFromString(configData[0]);
            result.Describe 		= configData[1];
            result.SkillMainId		= TypeFunc.GetIntFromString(configData[2]);
            result.CostItem1		= TypeFunc.GetIntFromString(configData[3]);
            result.CostNum1			= TypeFunc.GetIntFromString(configData[4]);
            result.CostItem2		= TypeFunc.GetIntFromString(configData[5]);
            result.CostNum2			= TypeFunc.GetIntFromString(configData[6]);
		} 
        catch (Exception e)
        { 
			// After a parse error the row is logged and still returned, with fields past the
			// failing column left at their defaults.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString() ); 
		}

        return result;
    }
}
