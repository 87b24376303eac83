/*
 * Loads the Pre config table once, on first use, into a dictionary keyed by integer ID, and
 * returns either the whole dictionary or one row by ID.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class PreConfig
{

    public int ID;
    public int Times;
    public string Pre;
    public string Last;
    public int LastTime;
    public string Post;
	
}

public class PreTable
{
	// key : ID
	Dictionary<int, PreConfig> configs = null;
	
	public PreTable()
	{

	}	
	
	/// <summary>
	/// Returns the live cached dictionary itself, so entries a caller adds or removes change what
	/// every later lookup sees.
	/// </summary>
	public Dictionary<int, PreConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, PreConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public PreConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, PreConfig>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Pre");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"Pre");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			PreConfig tmpCardCof = processConfigData(results[i]);
			
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private PreConfig processConfigData(List<string> configData)
	{
		PreConfig tmpCof = new PreConfig();
		
		try
		{
			// Six columns in order: ID, Times, Pre, Last, LastTime, Post; ints pass through
			// TypeFunc.GetIntFromString and strings are stored as read. If a row has only four
			// cells, reading index 4 throws, so LastTime stays 0 and Post stays null.
			tmpCof.ID = TypeFunc.GetIntFromString(configData[0]);
			tmpCof.Times = TypeFunc.GetIntFromString(configData[1]);
			tmpCof.Pre = configData[2];
			tmpCof.Last = configData[3];
			tmpCof.LastTime = TypeFunc.GetIntFromString(configData[4]);
			tmpCof.Post = configData[5];
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
