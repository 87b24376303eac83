/*
 * Caches the Refirst_PPSDK table from the config database as Refirst_PPSDKConfig objects keyed by
 * ID, reading it the first time either getter runs. Each row's three cells are parsed in column
 * order into ID, Price and GoldNumber.
 */
using System.Collections.Generic;

public class Refirst_PPSDKConfig
{
	public int ID;
	public int Price;
	public int GoldNumber;
}

public class Refirst_PPSDKTable
{
	private Dictionary<int, Refirst_PPSDKConfig> configs;
	public Dictionary<int, Refirst_PPSDKConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_PPSDKConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Refirst_PPSDKConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Refirst_PPSDKConfig>();
			loadConfigFromDB();
		}
		
		if (!configs.ContainsKey(key)) 
		{
            DebugEx.Error("Can't find value for given key " + key + " from Refirst_PPSDK");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> configs = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Refirst_PPSDK");
		for(int i = 0, imax = configs.Count; i < imax; i++) 
		{
			// Reading stops at the first row whose first cell is empty, so no row after such a
			// blank is ever loaded.
			if(configs[i][0] == string.Empty) 
			{
				break;
			}
			
			Refirst_PPSDKConfig data = processConfigData(configs[i]);
			// Dictionary.Add throws on a repeated ID, which ends the load with only the earlier
			// rows cached; the field is already set, so nothing reloads later.
			this.configs.Add(data.ID, data);
		}
	}
	
	private Refirst_PPSDKConfig processConfigData(List<string> configData)
	{
		Refirst_PPSDKConfig data = new Refirst_PPSDKConfig();
		
		try
		{
			data.ID = TypeFunc.GetIntFromString(configData[0]); // ID
			data.Price = TypeFunc.GetIntFromString(configData[1]);
			data.GoldNumber = TypeFunc.GetIntFromString(configData[2]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		
		return data;
	}
}
