/*
 * Lazily loads the Hit config table into an ID-keyed cache and returns it whole or by key. Only
 * the ID is parsed; the Hit and Hurt columns are stored as text.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class HitTable
{
	private Dictionary<int, HitConfig> configs;
	public HitTable()
	{
	}
	
	public Dictionary<int, HitConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HitConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	public HitConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, HitConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Hit");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Hit");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			// Rows are read in order until one has an empty first cell.
			if (dbConfigData[i][0] == string.Empty)
				break;
			HitConfig p = processConfigData (dbConfigData [i]);
			configs.Add (p.ID, p);
		}
	}
	HitConfig processConfigData (List<string> configData)
	{
		HitConfig tmp = new HitConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.Hit = configData [1];
		tmp.Hurt = configData [2];
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
