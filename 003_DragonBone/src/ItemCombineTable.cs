/*
 * Loads the ItemCombine config table once, on the first getter call, into a dictionary keyed by
 * ID. loadConfigFromDB feeds each row to processConfigData, which parses all ten cells to ints.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class ItemCombineTable
{
	private Dictionary<int, ItemCombineConfig> configs;
	public ItemCombineTable()
	{
	}
	
	/// <summary>
	/// The first call does the database read; later calls just return the same dictionary.
	/// </summary>
	public Dictionary<int, ItemCombineConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, ItemCombineConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	public ItemCombineConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, ItemCombineConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from ItemCombine");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "ItemCombine");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			// A blank first cell marks the end of the data.
			if (dbConfigData[i][0] == string.Empty)
				break;
			ItemCombineConfig p = processConfigData (dbConfigData [i]);
			configs.Add (p.ID, p);
		}
	}
	ItemCombineConfig processConfigData (List<string> configData)
	{
		ItemCombineConfig tmp = new ItemCombineConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.CombineOutID = TypeFunc.GetIntFromString (configData [1]);
		// ItemIDn and ItemNumn are read from columns 2n and 2n + 1, for example ItemID3 at 6 and
		// ItemNum3 at 7.
		tmp.ItemID1 = TypeFunc.GetIntFromString (configData [2]);
		tmp.ItemNum1 = TypeFunc.GetIntFromString (configData [3]);
		tmp.ItemID2 = TypeFunc.GetIntFromString (configData [4]);
		tmp.ItemNum2 = TypeFunc.GetIntFromString (configData [5]);
		tmp.ItemID3 = TypeFunc.GetIntFromString (configData [6]);
		tmp.ItemNum3 = TypeFunc.GetIntFromString (configData [7]);
		tmp.CombineGold = TypeFunc.GetIntFromString (configData [8]);
		tmp.NeedMclevel = TypeFunc.GetIntFromString (configData [9]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
