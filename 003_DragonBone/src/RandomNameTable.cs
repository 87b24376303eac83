/*
 * Reads the RandomName table once, on first use, into a dictionary keyed by the first column's
 * text, pairing each RandomName1 value with the RandomName2 value from the same row.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class RandomNameConfig
{

    public string RandomName1;
    public string RandomName2;
	
}

public class RandomNameTable
{
	// key : RandomName1
	Dictionary<string, RandomNameConfig> configs = null;
	
	public RandomNameTable()
	{

	}	
	
	public Dictionary<string, RandomNameConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<string, RandomNameConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public RandomNameConfig GetConfigByKey(string key)
	{
		if(configs == null)
		{
			configs = new Dictionary<string, RandomNameConfig>();	
			loadConfigFromDB();
		}	
		
		// ContainsKey throws on a null key, so only non-null strings can be looked up; an absent
		// key logs an error and returns null.
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from RandomName");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"RandomName");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			RandomNameConfig tmpCardCof = processConfigData(results[i]);
			
			// The key is the first cell itself, already known to be non-empty from the check
			// above; two rows with the same text make Add throw and end the load.
			configs.Add(tmpCardCof.RandomName1, tmpCardCof);				
		}
	}
	
	private RandomNameConfig processConfigData(List<string> configData)
	{
		RandomNameConfig tmpCof = new RandomNameConfig();
		
		try
		{
			
			tmpCof.RandomName1 = configData[0];
			tmpCof.RandomName2 = configData[1];
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
