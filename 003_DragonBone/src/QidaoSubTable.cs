/*
 * Holds the QidaoSub config rows, each an ID, an IconItem and a QidaoId, in a dictionary that the
 * first getter call fills from the config database and every later call reuses.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class QidaoSubConfig
{

    public int ID;
    public int IconItem;
    public int QidaoId;
	
}

public class QidaoSubTable
{
	// key : ID
	Dictionary<int, QidaoSubConfig> configs = null;
	
	public QidaoSubTable()
	{

	}	
	
	public Dictionary<int, QidaoSubConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QidaoSubConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public QidaoSubConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QidaoSubConfig>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from QidaoSub");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"QidaoSub");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			// An empty first cell ends the loop with return rather than skipping the row, so with
			// first cells 1, 2, (empty), 4 only IDs 1 and 2 are stored.
			if(results[i][0] == string.Empty)
				return;
				
			QidaoSubConfig tmpCardCof = processConfigData(results[i]);
			
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private QidaoSubConfig processConfigData(List<string> configData)
	{
		QidaoSubConfig tmpCof = new QidaoSubConfig();
		
		try
		{
			tmpCof.ID = TypeFunc.GetIntFromString(configData[0]);
			tmpCof.IconItem = TypeFunc.GetIntFromString(configData[1]);
			tmpCof.QidaoId = TypeFunc.GetIntFromString(configData[2]);
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
