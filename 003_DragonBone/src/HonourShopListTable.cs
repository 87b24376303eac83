/*
 * Caches the HonourShopList config table by ID, reading it from the config database on the first
 * getter call. Each row's eight cells become an HonourShopListConfig, with column 2 kept as text.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class HonourShopListTable
{
	private Dictionary<int, HonourShopListConfig> configs;
	public HonourShopListTable()
	{
	}
	
	/// <summary>
	/// Returns the live cached dictionary, so caller edits are seen by later lookups.
	/// </summary>
	public Dictionary<int, HonourShopListConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HonourShopListConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	public HonourShopListConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, HonourShopListConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			// Logged, not thrown; the null return is the only miss signal callers get.
			DebugEx.Error("Can't find value for given key " + key + " from HonourShopList");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "HonourShopList");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			if (dbConfigData[i][0] == string.Empty)
				break;
			HonourShopListConfig p = processConfigData (dbConfigData [i]);
			configs.Add (p.ID, p);
		}
	}
	HonourShopListConfig processConfigData (List<string> configData)
	{
		HonourShopListConfig tmp = new HonourShopListConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.Ulock = TypeFunc.GetIntFromString (configData [1]);
		tmp.UlockTxt = configData [2];
		tmp.UlockTip = TypeFunc.GetIntFromString (configData [3]);
		tmp.ItemID = TypeFunc.GetIntFromString (configData [4]);
		tmp.ItemNum = TypeFunc.GetIntFromString (configData [5]);
		tmp.CurrencyType = TypeFunc.GetIntFromString (configData [6]);
		// Price is the last column (7); a row of seven cells throws here, so Price stays 0 while
		// the row is still added.
		tmp.Price = TypeFunc.GetIntFromString (configData [7]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
