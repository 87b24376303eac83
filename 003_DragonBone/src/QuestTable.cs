/*
 * Caches the Quest config table by ID. Each row gives a quest's type, sort order, icon, texts, a
 * next quest ID, unlock and event IDs, four item rewards with amounts, a jump target and a
 * quality. The dictionary is created and filled from the config database on the first getter call,
 * and that same instance is returned from then on.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;

public class QuestConfig
{

    public int ID;
    public int QuestType;
    public int SubType;
    public int Sort;
    public string IconAtlas;
    public string IconName;
    public string QuestName;
    public string Describe;
    public string TargetDes;
    public string LockDes;
    public int NextQuestID;
    public int Showtype;
    public int UnlockGameEventID;
    public int GameEventID;
    /// <summary>
    /// Rewards are four item/amount pairs: RewardItemN comes from column 12 + 2N and RewardDataN
    /// from column 13 + 2N, so RewardItem3 is at 18 and RewardData3 at 19.
    /// </summary>
    public int RewardItem1;
    public int RewardData1;
    public int RewardItem2;
    public int RewardData2;
    public int RewardItem3;
    public int RewardData3;
    public int RewardItem4;
    public int RewardData4;
    public int JumpUI;
    public int QuestQuality;
	
}

public class QuestTable
{
	// key : ID
	Dictionary<int, QuestConfig> configs = null;
	
	public QuestTable()
	{

	}	
	
	public Dictionary<int, QuestConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QuestConfig>();	
			loadConfigFromDB();
		}
		
		return configs;
	}
	
	/// <summary>
	/// Shares the lazy-load step with GetConfig, so the first call of either performs the database
	/// read; a missing ID is logged and answered with null, never with a default row.
	/// </summary>
	public QuestConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, QuestConfig>();	
			loadConfigFromDB();
		}	
		
		if(configs.ContainsKey(key) == false)
		{
			DebugEx.Error("Can't find value for given key " + key + " from Quest");
			return null;
		}
		
		return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		var results = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB,"Quest");
		int resultCount = results.Count;
		
		for(int i = 0; i < resultCount; i++)
		{
			if(results[i][0] == string.Empty)
				return;
				
			QuestConfig tmpCardCof = processConfigData(results[i]);
			
			configs.Add(tmpCardCof.ID, tmpCardCof);				
		}
	}
	
	private QuestConfig processConfigData(List<string> configData)
	{
		QuestConfig tmpCof = new QuestConfig();
		
		try
		{
			// Columns 0 to 23 map one-to-one to the fields in declaration order, ints via
			// TypeFunc.GetIntFromString and texts as raw strings; a row of 20 cells throws at
			// index 20, so RewardItem4, RewardData4, JumpUI and QuestQuality stay 0.
			tmpCof.ID = TypeFunc.GetIntFromString(configData[0]);
			tmpCof.QuestType = TypeFunc.GetIntFromString(configData[1]);
			tmpCof.SubType = TypeFunc.GetIntFromString(configData[2]);
			tmpCof.Sort = TypeFunc.GetIntFromString(configData[3]);
			tmpCof.IconAtlas = configData[4];
			tmpCof.IconName = configData[5];
			tmpCof.QuestName = configData[6];
			tmpCof.Describe = configData[7];
			tmpCof.TargetDes = configData[8];
			tmpCof.LockDes = configData[9];
			tmpCof.NextQuestID = TypeFunc.GetIntFromString(configData[10]);
			tmpCof.Showtype = TypeFunc.GetIntFromString(configData[11]);
			tmpCof.UnlockGameEventID = TypeFunc.GetIntFromString(configData[12]);
			tmpCof.GameEventID = TypeFunc.GetIntFromString(configData[13]);
			tmpCof.RewardItem1 = TypeFunc.GetIntFromString(configData[14]);
			tmpCof.RewardData1 = TypeFunc.GetIntFromString(configData[15]);
			tmpCof.RewardItem2 = TypeFunc.GetIntFromString(configData[16]);
			tmpCof.RewardData2 = TypeFunc.GetIntFromString(configData[17]);
			tmpCof.RewardItem3 = TypeFunc.GetIntFromString(configData[18]);
			tmpCof.RewardData3 = TypeFunc.GetIntFromString(configData[19]);
			tmpCof.RewardItem4 = TypeFunc.GetIntFromString(configData[20]);
			tmpCof.RewardData4 = TypeFunc.GetIntFromString(configData[21]);
			tmpCof.JumpUI = TypeFunc.GetIntFromString(configData[22]);
			tmpCof.QuestQuality = TypeFunc.GetIntFromString(configData[23]);
		}
		catch(Exception exp)
		{
			Debug.LogError("config load exception: "+exp.ToString());
		}		
		return tmpCof;
	}
	
	
	
		
}
