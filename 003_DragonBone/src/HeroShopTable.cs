/*
 * Builds and caches the HeroShop config table, keyed by ID, the first time either getter runs.
 * loadConfigFromDB reads every row of the HeroShop table and processConfigData maps each row's 25
 * cells onto a HeroShopConfig, parsing all but two of them to int.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class HeroShopTable
{
	private Dictionary<int, HeroShopConfig> configs;
	public HeroShopTable()
	{
	}
	
	public Dictionary<int, HeroShopConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HeroShopConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	/// <summary>
	/// Loads lazily like GetConfig, then logs and returns null when the key is absent.
	/// </summary>
	public HeroShopConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, HeroShopConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from HeroShop");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "HeroShop");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			if (dbConfigData[i][0] == string.Empty)
				break;
			HeroShopConfig p = processConfigData (dbConfigData [i]);
			// A duplicate ID makes Dictionary.Add throw, which ends the load with only the earlier
			// rows cached.
			configs.Add (p.ID, p);
		}
	}
	HeroShopConfig processConfigData (List<string> configData)
	{
		HeroShopConfig tmp = new HeroShopConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.HeroType = TypeFunc.GetIntFromString (configData [1]);
		tmp.ActorHeroID = TypeFunc.GetIntFromString (configData [2]);
		tmp.AdvancedNewID = TypeFunc.GetIntFromString (configData [3]);
		tmp.HeroQuality = TypeFunc.GetIntFromString (configData [4]);
		tmp.AdvancedLevel = TypeFunc.GetIntFromString (configData [5]);
		tmp.AdvancedLevelMax = TypeFunc.GetIntFromString (configData [6]);
		// HeroDesc (column 7) and UnlockDesc (column 9) are copied as strings; the columns around
		// them are parsed.
		tmp.HeroDesc = configData [7];
		tmp.GameEventID = TypeFunc.GetIntFromString (configData [8]);
		tmp.UnlockDesc = configData [9];
		tmp.ConsumeItemID = TypeFunc.GetIntFromString (configData [10]);
		tmp.ConsumeItemNum = TypeFunc.GetIntFromString (configData [11]);
		tmp.Discount = TypeFunc.GetIntFromString (configData [12]);
		tmp.DiscountNum = TypeFunc.GetIntFromString (configData [13]);
		tmp.TimeLimit = TypeFunc.GetIntFromString (configData [14]);
		// The six gift item IDs occupy columns 15 to 20, so GiftItemIDn reads column n + 14.
		tmp.GiftItemID1 = TypeFunc.GetIntFromString (configData [15]);
		tmp.GiftItemID2 = TypeFunc.GetIntFromString (configData [16]);
		tmp.GiftItemID3 = TypeFunc.GetIntFromString (configData [17]);
		tmp.GiftItemID4 = TypeFunc.GetIntFromString (configData [18]);
		tmp.GiftItemID5 = TypeFunc.GetIntFromString (configData [19]);
		tmp.GiftItemID6 = TypeFunc.GetIntFromString (configData [20]);
		tmp.HeroHp = TypeFunc.GetIntFromString (configData [21]);
		tmp.HeroAtt = TypeFunc.GetIntFromString (configData [22]);
		tmp.HeroDef = TypeFunc.GetIntFromString (configData [23]);
		tmp.HeroQualifications = TypeFunc.GetIntFromString (configData [24]);
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
