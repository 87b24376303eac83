/*
 * Caches the QidaoAll config table: each ID holds a sub type, an icon item and a set of drop
 * values, including one per VIP level 1 to 10. The table is filled from the config database the
 * first time either getter runs and is never refreshed afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class QidaoAllConfig
{

    public int ID;
    public int SubType;
    public int IconItem;
    public int FreeItemDropFirst;
    public int ItemDropFirst;
    public int FreeItemDrop;
    public int ItemDrop;
    public int Vip1ItemDrop;
    public int Vip2ItemDrop;
    public int Vip3ItemDrop;
    public int Vip4ItemDrop;
    public int Vip5ItemDrop;
    public int Vip6ItemDrop;
    public int Vip7ItemDrop;
    public int Vip8ItemDrop;
    public int Vip9ItemDrop;
    public int Vip10ItemDrop;
	
}

public class QidaoAllTable
{
	// key : ID
	Dictionary<int, QidaoAllConfig> configs = null;
	
	public QidaoAllTable()
	{

	}	
	
	public Dictionary<int, QidaoAllConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QidaoAllConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public QidaoAllConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QidaoAllConfig>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from QidaoAll");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"QidaoAll");
		int resultCount = results.Count;
		
		// Rows are read in database order; the loop ends early at the first row with an empty
		// first cell, so later rows are dropped even if they are filled.
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			QidaoAllConfig tmpCardCof = processConfigData(results[i]);
			
			// Dictionary.Add throws on a repeated ID, which stops the rest of the load and leaves
			// the entries loaded so far in place.
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private QidaoAllConfig processConfigData(List<string> configData)
	{
		QidaoAllConfig tmpCof = new QidaoAllConfig();
		
		try
		{
			tmpCof.ID = TypeFunc.GetIntFromString(configData[0]);
			tmpCof.SubType = TypeFunc.GetIntFromString(configData[1]);
			tmpCof.IconItem = TypeFunc.GetIntFromString(configData[2]);
			tmpCof.FreeItemDropFirst = TypeFunc.GetIntFromString(configData[3]);
			tmpCof.ItemDropFirst = TypeFunc.GetIntFromString(configData[4]);
			tmpCof.FreeItemDrop = TypeFunc.GetIntFromString(configData[5]);
			tmpCof.ItemDrop = TypeFunc.GetIntFromString(configData[6]);
			// Columns 7 through 16 map to VIP levels 1 through 10, so VIP level n reads index n +
			// 6; for example, Vip4ItemDrop comes from index 10.
			tmpCof.Vip1ItemDrop = TypeFunc.GetIntFromString(configData[7]);
			tmpCof.Vip2ItemDrop = TypeFunc.GetIntFromString(configData[8]);
			tmpCof.Vip3ItemDrop = TypeFunc.GetIntFromString(configData[9]);
			tmpCof.Vip4ItemDrop = TypeFunc.GetIntFromString(configData[10]);
			tmpCof.Vip5ItemDrop = TypeFunc.GetIntFromString(configData[11]);
			tmpCof.Vip6ItemDrop = TypeFunc.GetIntFromString(configData[12]);
			tmpCof.Vip7ItemDrop = TypeFunc.GetIntFromString(configData[13]);
			tmpCof.Vip8ItemDrop = TypeFunc.GetIntFromString(configData[14]);
			tmpCof.Vip9ItemDrop = TypeFunc.GetIntFromString(configData[15]);
			tmpCof.Vip10ItemDrop = TypeFunc.GetIntFromString(configData[16]);
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
