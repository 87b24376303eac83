/*
 * Loads the HeroReword config table into an ID-keyed dictionary on first use and serves
 * whole-table and per-key reads from it. loadConfigFromDB walks the rows from ReadFullTable, and
 * processConfigData turns each row's fourteen cells into ints.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class HeroRewordTable
{
	private Dictionary<int, HeroRewordConfig> configs;
	public HeroRewordTable()
	{
	}
	
	public Dictionary<int, HeroRewordConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroRewordConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	/// <summary>
	/// Unknown keys are logged through DebugEx and return null.
	/// </summary>
	public HeroRewordConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, HeroRewordConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from HeroReword");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "HeroReword");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			// An empty column 0 acts as the end marker, so rows after a blank one are never
			// loaded.
			if (dbConfigData[i][0] == string.Empty)
				break;
			HeroRewordConfig p = processConfigData (dbConfigData [i]);
			configs.Add (p.ID, p);
		}
	}
	HeroRewordConfig processConfigData (List<string> configData)
	{
		HeroRewordConfig tmp = new HeroRewordConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.HeroType = TypeFunc.GetIntFromString (configData [1]);
		tmp.ActorHeroID = TypeFunc.GetIntFromString (configData [2]);
		tmp.AdvancedNewID = TypeFunc.GetIntFromString (configData [3]);
		tmp.HeroQuality = TypeFunc.GetIntFromString (configData [4]);
		tmp.AdvancedLevel = TypeFunc.GetIntFromString (configData [5]);
		tmp.ConsumeItemID = TypeFunc.GetIntFromString (configData [6]);
		tmp.ConsumeItemNum = TypeFunc.GetIntFromString (configData [7]);
		// GiftItemID1 to GiftItemID6 come from columns 8 to 13; GiftItemIDn reads column n + 7.
		tmp.GiftItemID1 = TypeFunc.GetIntFromString (configData [8]);
		tmp.GiftItemID2 = TypeFunc.GetIntFromString (configData [9]);
		tmp.GiftItemID3 = TypeFunc.GetIntFromString (configData [10]);
		tmp.GiftItemID4 = TypeFunc.GetIntFromString (configData [11]);
		tmp.GiftItemID5 = TypeFunc.GetIntFromString (configData [12]);
		tmp.GiftItemID6 = TypeFunc.GetIntFromString (configData [13]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
