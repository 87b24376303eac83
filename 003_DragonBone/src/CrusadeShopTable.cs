/*
 * Builds an ID-keyed dictionary of shop entries from the CrusadeShop table of the config database
 * and answers lookups from it. Whichever public accessor runs first creates the dictionary and
 * fills it, and later calls reuse the cached entries. processConfigData turns each row into a
 * CrusadeShopConfig before it is added.
 */
using System.Collections.Generic;
using System;

public class CrusadeShopConfig
{
	public int ID;
	public int ItemID;
	public int ItemNum;
	public int CurrencyType;
	public int Price;

	public CrusadeShopConfig()
	{
		}
}

public class CrusadeShopTable
{
	private Dictionary<int, CrusadeShopConfig> configs;
	
		public Dictionary<int, CrusadeShopConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, CrusadeShopConfig>();
			loadConfigFromDB();
			}
		return configs;
		}
	
		public CrusadeShopConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, CrusadeShopConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			// A missing key is logged and yields null, so callers must check the result.
			DebugEx.Error("Can't find value for given key " + key + " from CrusadeShop");
			return null;
			}
		return configs[key];
		}
	
	private void loadConfigFromDB()
	{
		List<List<string>> table = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "CrusadeShop");
		int totalcount = table.Count;
		for (int i = 0; i < totalcount; ++i)
		{
			// An empty first cell ends the whole load, so any rows after it are ignored.
			if (table[i][0] == string.Empty)
			{
				return;
				}
			CrusadeShopConfig config = processConfigData(table[i]);
			// If Add throws on a repeated ID, the load stops part way. Because configs is already
			// non-null, neither accessor will try to load it again.
			configs.Add(config.ID, config);
			}
		}
	
	private CrusadeShopConfig processConfigData(List<string> configData)
	{
		CrusadeShopConfig config = new CrusadeShopConfig();
		
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.ItemID = TypeFunc.GetIntFromString(configData[1]);
			config.ItemNum = TypeFunc.GetIntFromString(configData[2]);
			config.CurrencyType = TypeFunc.GetIntFromString(configData[3]);
			config.Price = TypeFunc.GetIntFromString(configData[4]);
			}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex.ToString());
			}
		return config;
		}
}
