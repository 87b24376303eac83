/*
 * Loads the FriendPraise config table into a dictionary keyed by ID the first time GetConfig or
 * GetConfigByKey is called, and serves later calls from that cache. Rows go from ReadFullTable
 * through processConfigData into the dictionary.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class FriendPraiseTable
{
	/// <summary>
	/// Null until the first lookup; after that the same dictionary is reused and never reloaded.
	/// </summary>
	private Dictionary<int, FriendPraiseConfig> configs;
	public FriendPraiseTable()
	{
	}
	
	public Dictionary<int, FriendPraiseConfig> GetConfig()
	{
		if (configs == null)
		{
			// Created before loading because loadConfigFromDB adds entries into this field.
			configs = new Dictionary<int, FriendPraiseConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	public FriendPraiseConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, FriendPraiseConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from FriendPraise");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "FriendPraise");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			// An empty first cell ends the load, so any rows after it are skipped.
			if (dbConfigData[i][0] == string.Empty)
				break;
			FriendPraiseConfig p = processConfigData (dbConfigData [i]);
			configs.Add (p.ID, p);
		}
	}
	FriendPraiseConfig processConfigData (List<string> configData)
	{
		FriendPraiseConfig tmp = new FriendPraiseConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.NeedNum = TypeFunc.GetIntFromString (configData [1]);
		tmp.NeedVIp = configData [2];
		tmp.Itemdrop = configData [3];
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
