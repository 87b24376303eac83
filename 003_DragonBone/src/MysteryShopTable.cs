/*
 * Loads the "MysteryShop" config table once into a dictionary keyed by ID and serves lookups from
 * that cache. Each row is parsed by position into a MysteryShopConfig.
 */
using System.Collections.Generic;

/// <summary>
/// ListID is kept as the raw cell text rather than an integer, and any structure inside it is not
/// parsed here.
/// </summary>
public class MysteryShopConfig
{
	public int ID;
	public string ListID;
	public int ShowType;
}

public class MysteryShopTable
{
	private Dictionary<int, MysteryShopConfig> configs;
	
	public MysteryShopTable()
	{
	}
	
	public Dictionary<int, MysteryShopConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MysteryShopConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MysteryShopConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MysteryShopConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MysteryShop");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MysteryShop");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MysteryShopConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MysteryShopConfig processConfigData(List<string> configData)
	{
		MysteryShopConfig config = new MysteryShopConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.ListID = configData[1];
			config.ShowType = TypeFunc.GetIntFromString(configData[2]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		// Returned even after a logged failure, so callers may get a record with default fields.
		return config;
	}
}
