/*
 * Caches the Weapon table rows from the config database as WeaponConfig entries keyed by ID,
 * loading once on the first accessor call. Apart from the integer ID, every column is kept as its
 * raw string.
 */
using System; 
using System.Collections.Generic;


/// <summary>
/// Column 0 is the ID, and columns 1 to 8 fill the string fields in declaration order.
/// </summary>
public class WeaponConfig
{
	public int ID;
	public string Name;
	public string ResAtalas;
	public string BoneName1;
	public string TextureName1;
	public string BoneName2;
	public string TextureName2;
	public string EffectName1;
	public string EffectName2;
}

public class WeaponTable
{

    private Dictionary<int,WeaponConfig> configs;

    public WeaponTable()
    {
    }

    public Dictionary<int,WeaponConfig> GetConfig()
    {
        if(configs == null)
        {
            // The cache is assigned before loading, so a failed load is not retried and the
            // partial dictionary stays.
            configs = new Dictionary<int,WeaponConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public WeaponConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, WeaponConfig>();
            loadConfigFromDB();
        }
        
        if (!configs.ContainsKey(key))
        {
            // A missing ID is logged as an error and returns null.
            DebugEx.Error("Can't find value for given key " + key + " from Weapon");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> configDataList = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Weapon");
        int count = configDataList.Count;
        for (int i = 0; i < count; i++)
        {
            // Rows after the first one with an empty ID cell are ignored.
            if (configDataList[i][0] == String.Empty)
                break;

            WeaponConfig config = processConfigData(configDataList[i]);
            // A repeated ID makes Add throw, which stops the load at that row.
            configs.Add(config.ID, config);
        }
    }

    private WeaponConfig processConfigData(List<string> configData)
    {
        WeaponConfig result = new WeaponConfig();

        try
        {
            result.ID				= TypeFunc.GetIntFromString(configData[0]);
            // The string cells are copied as they are, with no trimming or checks. A short row
            // throws at its first missing index and leaves the remaining names null.
            result.Name 			= configData[1];
            result.ResAtalas		= configData[2];
            result.BoneName1		= configData[3];
            result.TextureName1		= configData[4];
            result.BoneName2		= configData[5];
            result.TextureName2		= configData[6];
            result.EffectName1		= configData[7];
            result.EffectName2		= configData[8];
		} 
        catch (Exception e)
        { 
			// The row is still added after the error, so lookups may see a config with null name
			// fields.
			UnityEngine.Debug.LogError("config load exception: " + e.ToString() ); 
		}

        return result;
    }
}
