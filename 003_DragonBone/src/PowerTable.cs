/*
 * Builds an ID-keyed cache of Power rows (ID, Level, IdealPower) from the config database on first
 * access and answers lookups from it; a missing ID yields null after an error is logged.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class PowerConfig
{

    public int ID;
    public int Level;
    public int IdealPower;
	
}

public class PowerTable
{
	// key : ID
	Dictionary<int, PowerConfig> configs = null;
	
	public PowerTable()
	{

	}	
	
	public Dictionary<int, PowerConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, PowerConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	/// <summary>
	/// Callers must check for null, since a miss does not throw.
	/// </summary>
	public PowerConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, PowerConfig>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Power");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"Power");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			PowerConfig tmpCardCof = processConfigData(results[i]);
			
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private PowerConfig processConfigData(List<string> configData)
	{
		PowerConfig tmpCof = new PowerConfig();
		
		try
		{
			// Column order is fixed: 0 ID, 1 Level, 2 IdealPower, each converted with
			// TypeFunc.GetIntFromString; with a two-cell row, reading index 2 throws, the error is
			// logged, and the row is still stored with IdealPower left 0.
			tmpCof.ID = TypeFunc.GetIntFromString(configData[0]);
			tmpCof.Level = TypeFunc.GetIntFromString(configData[1]);
			tmpCof.IdealPower = TypeFunc.GetIntFromString(configData[2]);
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
