/*
 * Reads the WorldBOSS table from the config database once, on first use, and keeps its rows as
 * WorldBOSSConfig entries keyed by ID, each parsed from the row's first six cells.
 */
using System; 
using System.Collections.Generic;


/// <summary>
/// Holds the six integer columns of a WorldBOSS row, taken from columns 0 to 5 in declaration
/// order.
/// </summary>
public class WorldBOSSConfig
{
	public int ID;
	public int LevelID;
	public int StartTime;
	public int EndTime;
	public int DefaultHP;
    public int DefaultLevel;
}

public class WorldBOSSTable
{

    private Dictionary<int,WorldBOSSConfig> configs;

    public WorldBOSSTable()
    {
    }

    public Dictionary<int,WorldBOSSConfig> GetConfig()
    {
        // This lazy check is shared with GetConfigByKey, and the caller receives the live
        // dictionary rather than a copy.
        if(configs == null)
        {
            configs = new Dictionary<int,WorldBOSSConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public WorldBOSSConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, WorldBOSSConfig>();
            loadConfigFromDB();
        }
        
        if (!configs.ContainsKey(key))
        {
            // An unknown ID logs an error and returns null.
            DebugEx.Error("Can't find value for given key " + key + " from WorldBOSS");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> configDataList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "WorldBOSS");
        int count = configDataList.Count;
        for (int i = 0; i < count; i++)
        {
            // The first empty ID cell ends the read, and any later rows are skipped.
            if (configDataList[i][0] == String.Empty)
                break;

            WorldBOSSConfig config = processConfigData(configDataList[i]);
            // A repeated ID throws from Add and stops loading there, leaving only the earlier rows
            // cached.
            configs.Add(config.ID, config);
        }
    }

    private WorldBOSSConfig processConfigData(List<string> configData)
    {
        WorldBOSSConfig result = new WorldBOSSConfig();

        try
        {
            result.ID				= TypeFunc.GetIntFromString(configData[0]);
            result.LevelID 			= TypeFunc.GetIntFromString(configData[1]);
            result.StartTime		= TypeFunc.GetIntFromString(configData[2]);
            result.EndTime			= TypeFunc.GetIntFromString(configData[3]);
            result.DefaultHP		= TypeFunc.GetIntFromString(configData[4]);
            result.DefaultLevel		= TypeFunc.GetIntFromString(configData[5]);
		} 
        catch (Exception e)
        { 
			// The row is kept even after a parse error, with any fields not yet reached left at 0.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString() ); 
		}

        return result;
    }
}
