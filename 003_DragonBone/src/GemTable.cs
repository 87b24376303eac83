/*
 * Loads the Gem config table on first access into an ID-keyed dictionary and returns either the
 * whole map or one entry. Each row supplies seven int columns in declared order.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class GemTable
{
	private Dictionary<int, GemConfig> configs;
	public GemTable()
	{
	}
	
	/// <summary>
	/// Returns the cached dictionary itself, so changes a caller makes to it affect every later
	/// lookup.
	/// </summary>
	public Dictionary<int, GemConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, GemConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	public GemConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, GemConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Gem");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Gem");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			if (dbConfigData[i][0] == string.Empty)
				break;
			GemConfig p = processConfigData (dbConfigData [i]);
			configs.Add (p.ID, p);
		}
	}
	/// <summary>
	/// Columns 0 to 6 map to ID, GemID1 to GemID3, CombineOutID, CombineRate and CombineGold; if a
	/// cell is missing or fails to parse, the exception is logged and the failing field and those
	/// after it keep 0.
	/// </summary>
	GemConfig processConfigData (List<string> configData)
	{
		GemConfig tmp = new GemConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.GemID1 = TypeFunc.GetIntFromString (configData [1]);
		tmp.GemID2 = TypeFunc.GetIntFromString (configData [2]);
		tmp.GemID3 = TypeFunc.GetIntFromString (configData [3]);
		tmp.CombineOutID = TypeFunc.GetIntFromString (configData [4]);
		tmp.CombineRate = TypeFunc.GetIntFromString (configData [5]);
		tmp.CombineGold = TypeFunc.GetIntFromString (configData [6]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
