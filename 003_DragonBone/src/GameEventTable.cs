/*
 * Reads the GameEvent config table once, on first use, into a dictionary keyed by ID, and answers
 * whole-table and single-key lookups from it. processConfigData parses each row's four columns to
 * ints.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class GameEventTable
{
	private Dictionary<int, GameEventConfig> configs;
	public GameEventTable()
	{
	}
	
	public Dictionary<int, GameEventConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, GameEventConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	public GameEventConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, GameEventConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			// A missing key is logged and yields null, so callers must check the result.
			DebugEx.Error("Can't find value for given key " + key + " from GameEvent");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "GameEvent");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			if (dbConfigData[i][0] == string.Empty)
				break;
			GameEventConfig p = processConfigData (dbConfigData [i]);
			// Dictionary.Add throws on a repeated ID; because configs is already non-null by then,
			// a load stopped that way is not retried.
			configs.Add (p.ID, p);
		}
	}
	GameEventConfig processConfigData (List<string> configData)
	{
		GameEventConfig tmp = new GameEventConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.EventMode = TypeFunc.GetIntFromString (configData [1]);
		tmp.AdditionalID = TypeFunc.GetIntFromString (configData [2]);
		tmp.ConditionData = TypeFunc.GetIntFromString (configData [3]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
