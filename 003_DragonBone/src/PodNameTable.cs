/*
 * Lazily loads the PodName table from the config database into a dictionary keyed by the first
 * column; the first call to either getter does the load.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class PodNameTable
{
	// key : RandomName3
	Dictionary<string, PodNameConfig> configs = null;
	
	public PodNameTable()
	{

	}	
	
	public Dictionary<string, PodNameConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<string, PodNameConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public PodNameConfig GetConfigByKey(string key)
	{
		if(configs == null)
		{
			configs = new Dictionary<string, PodNameConfig>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from PodName");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"PodName");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			// The whole load stops at the first row whose first cell is empty, so with first cells
			// a, (empty), b only a is stored.
			if(results[i][0] == string.Empty)
				return;
				
			PodNameConfig tmpCardCof = processConfigData(results[i]);
			
			// Add throws on a repeated name and the exception leaves the getter, but configs is
			// already set, so later calls keep only the rows stored before it.
			configs.Add(tmpCardCof.RandomName3, tmpCardCof);				
		}
	}
	
	private PodNameConfig processConfigData(List<string> configData)
	{
		PodNameConfig tmpCof = new PodNameConfig();
		
		try
		{
			
			tmpCof.RandomName3 = configData[0];
			tmpCof.RandomName4 = configData[1];
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
