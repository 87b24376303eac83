/*
 * Lazily reads the QidaoSub2 config table into an ID-keyed dictionary of three-int rows (ID,
 * IconItem, QidaoId) and serves lookups from that cache.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class QidaoSub2Config
{

    public int ID;
    public int IconItem;
    public int QidaoId;
	
}

public class QidaoSub2Table
{
	// key : ID
	Dictionary<int, QidaoSub2Config> configs = null;
	
	public QidaoSub2Table()
	{

	}	
	
	public Dictionary<int, QidaoSub2Config> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QidaoSub2Config>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	/// <summary>
	/// Loads on first use just as GetConfig does, so either getter can be called first; an unknown
	/// ID logs an error and returns null.
	/// </summary>
	public QidaoSub2Config GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QidaoSub2Config>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from QidaoSub2");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"QidaoSub2");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			QidaoSub2Config tmpCardCof = processConfigData(results[i]);
			
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private QidaoSub2Config processConfigData(List<string> configData)
	{
		QidaoSub2Config tmpCof = new QidaoSub2Config();
		
		try
		{
			// A row shorter than three cells throws at the first absent index; the catch logs it,
			// and the object comes back with the remaining ints at 0 and is still added under its
			// ID.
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
