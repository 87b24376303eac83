/*
 * Caches the Recharge config table by ID, each row holding an icon, a name, a description, an
 * integer RMBPrice and a TokenNum, loaded from the config database the first time either getter is
 * called.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class RechargeConfig
{

    public int ID;
    public string RechargeIconAtlas;
    public string RechargeIconName;
    public string RechargeName;
    public string RechargeDesc;
    public int RMBPrice;
    public int TokenNum;
	
}

public class RechargeTable
{
	// key : ID
	Dictionary<int, RechargeConfig> configs = null;
	
	public RechargeTable()
	{

	}	
	
	public Dictionary<int, RechargeConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, RechargeConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public RechargeConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, RechargeConfig>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Recharge");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"Recharge");
		int resultCount = results.Count;
		
		// resultCount is read once before the loop, and an empty first cell returns out of the
		// loop, so the stored count can be smaller than the row count.
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			RechargeConfig tmpCardCof = processConfigData(results[i]);
			
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private RechargeConfig processConfigData(List<string> configData)
	{
		RechargeConfig tmpCof = new RechargeConfig();
		
		try
		{
			// Seven columns by position: 0 is ID, 1-4 are the atlas, icon, name and description
			// strings, 5 is RMBPrice and 6 is TokenNum; a row missing column 6 throws there, is
			// logged, and is kept with TokenNum 0.
			tmpCof.ID = TypeFunc.GetIntFromString(configData[0]);
			tmpCof.RechargeIconAtlas = configData[1];
			tmpCof.RechargeIconName = configData[2];
			tmpCof.RechargeName = configData[3];
			tmpCof.RechargeDesc = configData[4];
			tmpCof.RMBPrice = TypeFunc.GetIntFromString(configData[5]);
			tmpCof.TokenNum = TypeFunc.GetIntFromString(configData[6]);
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
