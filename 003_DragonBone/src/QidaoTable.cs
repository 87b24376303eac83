/*
 * Loads the 46-column Qidao config table into a cache keyed by ID and answers full-table or per-ID
 * requests. Each row carries display strings, unlock and cooldown ints, a needed item and its
 * count, drop groups with remarks, a daily limit, a show type, and per-VIP item counts and remarks
 * for levels 1 to 10. The first getter call creates and fills the dictionary; nothing reloads it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class QidaoConfig
{

    public int ID;
    public string NameKey;
    public string IconAtlas;
    public string IconName;
    public int SubType;
    public string Effect;
    public int UlockVip;
    public int FreeCd;
    public int QidaoNeedItem;
    public int QidaoItemNum;
    public int FreeItemDropFirst;
    public int ItemDropFirst;
    public int FreeItemDrop;
    public int ItemDrop;
    public string Remark;
    /// <summary>
    /// DropMaxNum, ItemDrop and Remark repeat as groups 1 to 3, read from consecutive column
    /// triples: group 1 uses 15-17, group 2 uses 18-20 and group 3 uses 21-23.
    /// </summary>
    public int DropMaxNum1;
    public int ItemDrop1;
    public string Remark1;
    public int DropMaxNum2;
    public int ItemDrop2;
    public string Remark2;
    public int DropMaxNum3;
    public int ItemDrop3;
    public string Remark3;
    public int DayTimeLimit;
    public int ShowType;
    public int Vip1QidaoItemNum;
    public int Vip2QidaoItemNum;
    public int Vip3QidaoItemNum;
    public int Vip4QidaoItemNum;
    public int Vip5QidaoItemNum;
    public int Vip6QidaoItemNum;
    public int Vip7QidaoItemNum;
    public int Vip8QidaoItemNum;
    public int Vip9QidaoItemNum;
    public int Vip10QidaoItemNum;
    public string Vip1Remark;
    public string Vip2Remark;
    public string Vip3Remark;
    public string Vip4Remark;
    public string Vip5Remark;
    public string Vip6Remark;
    public string Vip7Remark;
    public string Vip8Remark;
    public string Vip9Remark;
    public string Vip10Remark;
	
}

public class QidaoTable
{
	// key : ID
	Dictionary<int, QidaoConfig> configs = null;
	
	public QidaoTable()
	{

	}	
	
	public Dictionary<int, QidaoConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QidaoConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	public QidaoConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QidaoConfig>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Qidao");
			return null;
		}
		
		return configs[key];
	}
	
	/// <summary>
	/// Walks the rows in the order the database returns them and halts at the first blank-keyed
	/// row; anything after it, valid rows included, never reaches the dictionary.
	/// </summary>
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"Qidao");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			QidaoConfig tmpCardCof = processConfigData(results[i]);
			
			// A second row with the same ID makes Add throw out of the load and out of the getter,
			// leaving the earlier rows cached.
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private QidaoConfig processConfigData(List<string> configData)
	{
		QidaoConfig tmpCof = new QidaoConfig();
		
		try
		{
			// Every cell is read by fixed position, so inserting or reordering a table column
			// shifts every later field; a row cut short at 30 cells throws at index 30, leaving
			// Vip5QidaoItemNum onward at 0 or null.
			tmpCof.ID = TypeFunc.GetIntFromString(configData[0]);
			tmpCof.NameKey = configData[1];
			tmpCof.IconAtlas = configData[2];
			tmpCof.IconName = configData[3];
			tmpCof.SubType = TypeFunc.GetIntFromString(configData[4]);
			tmpCof.Effect = configData[5];
			tmpCof.UlockVip = TypeFunc.GetIntFromString(configData[6]);
			tmpCof.FreeCd = TypeFunc.GetIntFromString(configData[7]);
			tmpCof.QidaoNeedItem = TypeFunc.GetIntFromString(configData[8]);
			tmpCof.QidaoItemNum = TypeFunc.GetIntFromString(configData[9]);
			tmpCof.FreeItemDropFirst = TypeFunc.GetIntFromString(configData[10]);
			tmpCof.ItemDropFirst = TypeFunc.GetIntFromString(configData[11]);
			tmpCof.FreeItemDrop = TypeFunc.GetIntFromString(configData[12]);
			tmpCof.ItemDrop = TypeFunc.GetIntFromString(configData[13]);
			tmpCof.Remark = configData[14];
			tmpCof.DropMaxNum1 = TypeFunc.GetIntFromString(configData[15]);
			tmpCof.ItemDrop1 = TypeFunc.GetIntFromString(configData[16]);
			tmpCof.Remark1 = configData[17];
			tmpCof.DropMaxNum2 = TypeFunc.GetIntFromString(configData[18]);
			tmpCof.ItemDrop2 = TypeFunc.GetIntFromString(configData[19]);
			tmpCof.Remark2 = configData[20];
			tmpCof.DropMaxNum3 = TypeFunc.GetIntFromString(configData[21]);
			tmpCof.ItemDrop3 = TypeFunc.GetIntFromString(configData[22]);
			tmpCof.Remark3 = configData[23];
			tmpCof.DayTimeLimit = TypeFunc.GetIntFromString(configData[24]);
			tmpCof.ShowType = TypeFunc.GetIntFromString(configData[25]);
			// Vip1QidaoItemNum through Vip10QidaoItemNum come from columns 26 to 35, and
			// Vip1Remark through Vip10Remark come from 36 to 45, so level n reads index 25 + n for
			// its count and 35 + n for its remark.
			tmpCof.Vip1QidaoItemNum = TypeFunc.GetIntFromString(configData[26]);
			tmpCof.Vip2QidaoItemNum = TypeFunc.GetIntFromString(configData[27]);
			tmpCof.Vip3QidaoItemNum = TypeFunc.GetIntFromString(configData[28]);
			tmpCof.Vip4QidaoItemNum = TypeFunc.GetIntFromString(configData[29]);
			tmpCof.Vip5QidaoItemNum = TypeFunc.GetIntFromString(configData[30]);
			tmpCof.Vip6QidaoItemNum = TypeFunc.GetIntFromString(configData[31]);
			tmpCof.Vip7QidaoItemNum = TypeFunc.GetIntFromString(configData[32]);
			tmpCof.Vip8QidaoItemNum = TypeFunc.GetIntFromString(configData[33]);
			tmpCof.Vip9QidaoItemNum = TypeFunc.GetIntFromString(configData[34]);
			tmpCof.Vip10QidaoItemNum = TypeFunc.GetIntFromString(configData[35]);
			tmpCof.Vip1Remark = configData[36];
			tmpCof.Vip2Remark = configData[37];
			tmpCof.Vip3Remark = configData[38];
			tmpCof.Vip4Remark = configData[39];
			tmpCof.Vip5Remark = configData[40];
			tmpCof.Vip6Remark = configData[41];
			tmpCof.Vip7Remark = configData[42];
			tmpCof.Vip8Remark = configData[43];
			tmpCof.Vip9Remark = configData[44];
			tmpCof.Vip10Remark = configData[45];
		}
		catch(Exception exp)
		{
			// The partly filled object is still returned and stored, so a bad row shows up only as
			// this log line plus default field values.
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
