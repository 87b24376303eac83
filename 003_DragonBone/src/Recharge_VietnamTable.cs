/*
 * Lazily reads the Recharge_Vietnam config table into a dictionary keyed by row ID and serves it
 * whole or by key. The first call to either getter creates the dictionary and fills it through
 * loadConfigFromDB. processConfigData maps each row's thirteen cells by position into a
 * Recharge_VietnamConfig.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

public class Recharge_VietnamTable
{
	
	private Dictionary<int, Recharge_VietnamConfig> configs;
	
	public Recharge_VietnamTable()
	{
	}
	
	public Dictionary<int, Recharge_VietnamConfig> GetConfig()
	{
		if (configs == null)
		{
			// Created before loading because the loader adds into this field. From then on, the
			// table counts as loaded.
			configs = new Dictionary<int, Recharge_VietnamConfig>();
			this.loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Recharge_VietnamConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Recharge_VietnamConfig>();
			this.loadConfigFromDB();
		}
		
		if(configs.ContainsKey(key) == false)
		{
			// A missing ID logs an error and returns null.
			DebugEx.Error("Can't find value for given key " + key + " from Recharge_Vietnam");
			return null;
		}
		else
			return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> lines = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_Vietnam");
		
		for (int i = 0, length = lines.Count; i < length; i++)
		{
			// stop at the first blank line
			if (lines[i][0] == string.Empty)
				return;
			
			Recharge_VietnamConfig config = processConfigData(lines[i]);
			// A duplicate ID throws from Add, ending the load with the earlier rows kept.
			configs.Add(config.ID, config);
		}
	}
	
	private Recharge_VietnamConfig processConfigData(List<string> configData)
	{
		Recharge_VietnamConfig config = new Recharge_VietnamConfig();
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.RechargeIconAtlas = (configData[1]);
			config.RechargeIconName = (configData[2]);
			config.RechargeName = (configData[3]);
			config.RechargeDesc = (configData[4]);
			config.CurrencyAtlas = (configData[5]);
			config.CurrencyIcon = (configData[6]);
			// This table has no ShowPrice column, so RMBPrice is read from cell 7 and every later
			// field sits one index lower than in the eighteen-column tables. A row with 12 cells
			// throws at index 12, leaving MonthCardDay at 0.
			config.RMBPrice = TypeFunc.GetIntFromString(configData[7]);
			config.TokenNum = TypeFunc.GetIntFromString(configData[8]);
			config.PurchaseTimes = TypeFunc.GetIntFromString(configData[9]);
			config.GoldNumber = TypeFunc.GetIntFromString(configData[10]);
			config.IDString = (configData[11]);
			config.MonthCardDay = TypeFunc.GetIntFromString(configData[12]);
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex.ToString());
		}
		return config;
	}
	
}
