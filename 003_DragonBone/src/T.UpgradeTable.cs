/*
 * Reads the Upgrade table from the config database on first use and caches it as UpgradeConfig
 * entries keyed by ID, built from the first four columns of each row.
 */
using System; 
using System.Collections.Generic;


/// <summary>
/// Holds the four integer columns of an Upgrade row, taken from columns 0 to 3 in declaration
/// order.
/// </summary>
public class UpgradeConfig
{
	public int ID;
	public int StepType;
	public int StepDataType;
	public int StepData;
}

public class UpgradeTable
{

    private Dictionary<int,UpgradeConfig> configs;

    public UpgradeTable()
    {
    }

    public Dictionary<int,UpgradeConfig> GetConfig()
    {
        // This lazy load is shared with GetConfigByKey, and the dictionary returned is the live
        // cache.
        if(configs == null)
        {
            configs = new Dictionary<int,UpgradeConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public UpgradeConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, UpgradeConfig>();
            loadConfigFromDB();
        }
        
        if (!configs.ContainsKey(key))
        {
            // An unknown key logs an error and returns null instead of throwing.
            DebugEx.Error("Can't find value for given key " + key + " from Upgrade");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> configDataList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Upgrade");
        int count = configDataList.Count;
        for (int i = 0; i < count; i++)
        {
            // An empty ID cell ends the table, and any later rows are skipped.
            if (configDataList[i][0] == String.Empty)
                break;

            UpgradeConfig config = processConfigData(configDataList[i]);
            // A repeated ID makes Add throw, which stops the load with only the earlier rows
            // cached.
            configs.Add(config.ID, config);
        }
    }

    private UpgradeConfig processConfigData(List<string> configData)
    {
        UpgradeConfig result = new UpgradeConfig();

        try
        {
            result.ID				= TypeFunc.GetIntFromString(configData[0]);
            result.StepType 		= TypeFunc.GetIntFromString(configData[1]);
            result.StepDataType		= TypeFunc.GetIntFromString(configData[2]);
            result.StepData			= TypeFunc.GetIntFromString(configData[3]);
		} 
        catch (Exception e)
        { 
			// Short or malformed rows are logged but still added, with 0 kept in any field that
			// was not reached.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString() ); 
		}

        return result;
    }
}
