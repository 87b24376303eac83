/*
 * Caches the ExpeditionShop table as ExpeditionShopConfig objects keyed by ID, loaded from the
 * config database the first time either getter is called. Each row's five cells are parsed as ints
 * in field order: ID, ItemID, ItemNum, CurrencyType, Price.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ExpeditionShopConfig
{
	public int ID;
	public int ItemID;
	public int ItemNum;
	public int CurrencyType;
	public int Price;
}
public class ExpeditionShopTable
{
	Dictionary<int, ExpeditionShopConfig> configs;
	
    public Dictionary<int, ExpeditionShopConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, ExpeditionShopConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public ExpeditionShopConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, ExpeditionShopConfig>();
    		loadConfigFromDB();
		}
		
		// A missing key logs an error naming ExpeditionShop and yields null.
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from ExpeditionShop");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ExpeditionShop");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			// An empty ID cell marks the end of data; this returns from the whole load, not just
			// the row.
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			ExpeditionShopConfig config = processConfigData(fullTable[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private ExpeditionShopConfig processConfigData(List<string> configData)
	{
		ExpeditionShopConfig config = new ExpeditionShopConfig();
		
		// A failed cell read is only logged, so the row is still added with later fields at 0.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.ItemID = TypeFunc.GetIntFromString(configData[1]);	
			config.ItemNum = TypeFunc.GetIntFromString(configData[2]);	
			config.CurrencyType = TypeFunc.GetIntFromString(configData[3]);	
			config.Price = TypeFunc.GetIntFromString(configData[4]);	
		}
		catch(Exception ex)
		{
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
