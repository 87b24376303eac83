/*
 * Loads the ItemDrop config table into an ID-keyed dictionary the first time either getter runs,
 * and serves every later call from that cache. loadConfigFromDB walks the rows returned by
 * ReadFullTable, and processConfigData parses each row's 52 cells into an ItemDropConfig with Sole
 * followed by ten five-field drop slots. Nothing reloads the cache once it exists.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class ItemDropTable
{
	/// <summary>
	/// Null until first access; assigned before loading so loadConfigFromDB can add into it.
	/// </summary>
	private Dictionary<int, ItemDropConfig> configs;
	public ItemDropTable()
	{
	}
	
	/// <summary>
	/// Returns the cached dictionary itself, not a copy, so callers that modify it change what
	/// later lookups see.
	/// </summary>
	public Dictionary<int, ItemDropConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ItemDropConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	public ItemDropConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, ItemDropConfig>();
			loadConfigFromDB();
		}
		// An absent key is logged and null returned; callers must handle the null.
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from ItemDrop");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ItemDrop");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			// The first row with an empty column 0 ends loading; later rows are ignored even if
			// filled.
			if (dbConfigData[i][0] == string.Empty)
				break;
			ItemDropConfig p = processConfigData (dbConfigData [i]);
			// A repeated ID makes Dictionary.Add throw; the rows added before it stay cached and,
			// because configs is no longer null, the load is not retried.
			configs.Add (p.ID, p);
		}
	}
	ItemDropConfig processConfigData (List<string> configData)
	{
		ItemDropConfig tmp = new ItemDropConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.Sole = TypeFunc.GetIntFromString (configData [1]);
		// Each slot takes five consecutive columns: slot n starts at column 5n - 3, so slot 1
		// spans 2 to 6 and slot 10 spans 47 to 51.
		tmp.DropType1 = TypeFunc.GetIntFromString (configData [2]);
		tmp.ItemID1 = TypeFunc.GetIntFromString (configData [3]);
		tmp.DropNum1 = TypeFunc.GetIntFromString (configData [4]);
		tmp.DropNumMax1 = TypeFunc.GetIntFromString (configData [5]);
		tmp.DropRate1 = TypeFunc.GetIntFromString (configData [6]);
		tmp.DropType2 = TypeFunc.GetIntFromString (configData [7]);
		tmp.ItemID2 = TypeFunc.GetIntFromString (configData [8]);
		tmp.DropNum2 = TypeFunc.GetIntFromString (configData [9]);
		tmp.DropNumMax2 = TypeFunc.GetIntFromString (configData [10]);
		tmp.DropRate2 = TypeFunc.GetIntFromString (configData [11]);
		tmp.DropType3 = TypeFunc.GetIntFromString (configData [12]);
		tmp.ItemID3 = TypeFunc.GetIntFromString (configData [13]);
		tmp.DropNum3 = TypeFunc.GetIntFromString (configData [14]);
		tmp.DropNumMax3 = TypeFunc.GetIntFromString (configData [15]);
		tmp.DropRate3 = TypeFunc.GetIntFromString (configData [16]);
		tmp.DropType4 = TypeFunc.GetIntFromString (configData [17]);
		tmp.ItemID4 = TypeFunc.GetIntFromString (configData [18]);
		tmp.DropNum4 = TypeFunc.GetIntFromString (configData [19]);
		tmp.DropNumMax4 = TypeFunc.GetIntFromString (configData [20]);
		tmp.DropRate4 = TypeFunc.GetIntFromString (configData [21]);
		tmp.DropType5 = TypeFunc.GetIntFromString (configData [22]);
		tmp.ItemID5 = TypeFunc.GetIntFromString (configData [23]);
		tmp.DropNum5 = TypeFunc.GetIntFromString (configData [24]);
		tmp.DropNumMax5 = TypeFunc.GetIntFromString (configData [25]);
		tmp.DropRate5 = TypeFunc.GetIntFromString (configData [26]);
		tmp.DropType6 = TypeFunc.GetIntFromString (configData [27]);
		tmp.ItemID6 = TypeFunc.GetIntFromString (configData [28]);
		tmp.DropNum6 = TypeFunc.GetIntFromString (configData [29]);
		tmp.DropNumMax6 = TypeFunc.GetIntFromString (configData [30]);
		tmp.DropRate6 = TypeFunc.GetIntFromString (configData [31]);
		tmp.DropType7 = TypeFunc.GetIntFromString (configData [32]);
		tmp.ItemID7 = TypeFunc.GetIntFromString (configData [33]);
		tmp.DropNum7 = TypeFunc.GetIntFromString (configData [34]);
		tmp.DropNumMax7 = TypeFunc.GetIntFromString (configData [35]);
		tmp.DropRate7 = TypeFunc.GetIntFromString (configData [36]);
		tmp.DropType8 = TypeFunc.GetIntFromString (configData [37]);
		tmp.ItemID8 = TypeFunc.GetIntFromString (configData [38]);
		tmp.DropNum8 = TypeFunc.GetIntFromString (configData [39]);
		tmp.DropNumMax8 = TypeFunc.GetIntFromString (configData [40]);
		tmp.DropRate8 = TypeFunc.GetIntFromString (configData [41]);
		tmp.DropType9 = TypeFunc.GetIntFromString (configData [42]);
		tmp.ItemID9 = TypeFunc.GetIntFromString (configData [43]);
		tmp.DropNum9 = TypeFunc.GetIntFromString (configData [44]);
		tmp.DropNumMax9 = TypeFunc.GetIntFromString (configData [45]);
		tmp.DropRate9 = TypeFunc.GetIntFromString (configData [46]);
		tmp.DropType10 = TypeFunc.GetIntFromString (configData [47]);
		tmp.ItemID10 = TypeFunc.GetIntFromString (configData [48]);
		tmp.DropNum10 = TypeFunc.GetIntFromString (configData [49]);
		tmp.DropNumMax10 = TypeFunc.GetIntFromString (configData [50]);
		tmp.DropRate10 = TypeFunc.GetIntFromString (configData [51]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
