/*
 * Caches the "MysteryShopList" config table by row ID, loading it on first lookup. Each row's four
 * integer cells are parsed into a MysteryShopListConfig.
 */
using System.Collections.Generic;

/// <summary>
/// Four integer fields, filled from cells 0 to 3 in declaration order.
/// </summary>
public class MysteryShopListConfig
{
	public int ID;
	public int ItemID;
	public int CurrencyType;
	public int Price;
}

public class MysteryShopListTable
{
	private Dictionary<int, MysteryShopListConfig> configs;
	
	public MysteryShopListTable()
	{
	}
	
	public Dictionary<int, MysteryShopListConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MysteryShopListConfig>();
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public MysteryShopListConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, MysteryShopListConfig>();
			loadConfigFromDB();
		}
		
		if (configs.ContainsKey((int)key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from MysteryShopList");
			return null;
		}
		
		return configs[(int)key];
	}
	
	private void loadConfigFromDB()
	{
		// The whole table is read in one call. Only rows before the first empty ID cell are kept.
		List<List<string>> data = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MysteryShopList");
		int count = data.Count;
		for (int i = 0; i < count; i++)
		{
			if (data[i][0] == string.Empty) break;
			MysteryShopListConfig config = processConfigData(data[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private MysteryShopListConfig processConfigData(List<string> configData)
	{
		MysteryShopListConfig config = new MysteryShopListConfig();
		
		try
		{
			// A failed parse is logged and the config is still returned, so later fields such as
			// Price may stay 0.
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.ItemID = TypeFunc.GetIntFromString(configData[1]);
			config.CurrencyType = TypeFunc.GetIntFromString(configData[2]);
			config.Price = TypeFunc.GetIntFromString(configData[3]);
		}
		catch (System.Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}
		return config;
	}
}
