/*
 * Caches the HeroExchange config table by ID, filling it from ReadFullTable's rows on the first
 * call to either public getter. Each row becomes a HeroExchangeConfig with four int fields.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class HeroExchangeTable
{
	private Dictionary<int, HeroExchangeConfig> configs;
	public HeroExchangeTable()
	{
	}
	
	public Dictionary<int, HeroExchangeConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroExchangeConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	/// <summary>
	/// Triggers the same lazy load as GetConfig, then logs and returns null for an unknown key
	/// instead of throwing.
	/// </summary>
	public HeroExchangeConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, HeroExchangeConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from HeroExchange");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "HeroExchange");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			if (dbConfigData[i][0] == string.Empty)
				break;
			HeroExchangeConfig p = processConfigData (dbConfigData [i]);
			// Keyed by the parsed ID; if parsing column 0 throws, ID stays 0 and the row is stored
			// under key 0.
			configs.Add (p.ID, p);
		}
	}
	HeroExchangeConfig processConfigData (List<string> configData)
	{
		HeroExchangeConfig tmp = new HeroExchangeConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.ExchangeItemID = TypeFunc.GetIntFromString (configData [1]);
		tmp.ExchangeItemNum = TypeFunc.GetIntFromString (configData [2]);
		tmp.HeroRewordId = TypeFunc.GetIntFromString (configData [3]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
