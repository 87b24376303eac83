/*
 * Provides the GongFang config rows, keyed by ID and read from the config database only when first
 * requested.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class GongFangTable
{
	private Dictionary<int, GongFangConfig> configs;
	public GongFangTable()
	{
	}
	
	/// <summary>
	/// The null check makes the first caller pay for the full table read; later calls return the
	/// same instance.
	/// </summary>
	public Dictionary<int, GongFangConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, GongFangConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	public GongFangConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, GongFangConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from GongFang");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "GongFang");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			// Loading stops at the first row whose column 0 is empty.
			if (dbConfigData[i][0] == string.Empty)
				break;
			GongFangConfig p = processConfigData (dbConfigData [i]);
			configs.Add (p.ID, p);
		}
	}
	GongFangConfig processConfigData (List<string> configData)
	{
		GongFangConfig tmp = new GongFangConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.Coefficient1 = TypeFunc.GetIntFromString (configData [1]);
		tmp.Coefficient2 = TypeFunc.GetIntFromString (configData [2]);
		tmp.Coefficient3 = TypeFunc.GetIntFromString (configData [3]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
