/*
 * Caches the Recharge_Indonesia_GP config table in a dictionary keyed by row ID, loaded on the
 * first call to either getter. loadConfigFromDB pulls all rows of the table from ConfigDB through
 * the DataBaseMG singleton. Each row goes to processConfigData, which fills a
 * Recharge_Indonesia_GPConfig by cell position; the result is stored under its ID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

public class Recharge_Indonesia_GPTable
{
	
	private Dictionary<int, Recharge_Indonesia_GPConfig> configs;
	
	public Recharge_Indonesia_GPTable()
	{
	}
	
	public Dictionary<int, Recharge_Indonesia_GPConfig> GetConfig()
	{
		if (configs == null)
		{
			// The order matters: the dictionary is created first because loadConfigFromDB adds to
			// it. Being non-null also means no later call reloads.
			configs = new Dictionary<int, Recharge_Indonesia_GPConfig>();
			this.loadConfigFromDB();
		}
		
		return configs;
	}
	
	public Recharge_Indonesia_GPConfig GetConfigByKey(int key)
	{
		if (configs == null)
		{
			configs = new Dictionary<int, Recharge_Indonesia_GPConfig>();
			this.loadConfigFromDB();
		}
		
		if(configs.ContainsKey(key) == false)
		{
			// When the key is absent, an error is logged and null is returned.
			DebugEx.Error("Can't find value for given key " + key + " from Recharge_Indonesia_GP");
			return null;
		}
		else
			return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string>> lines = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Recharge_Indonesia_GP");
		
		for (int i = 0, length = lines.Count; i < length; i++)
		{
			// stop at the first blank line
			if (lines[i][0] == string.Empty)
				return;
			
			Recharge_Indonesia_GPConfig config = processConfigData(lines[i]);
			// Every ID must be unique. Dictionary.Add throws on a repeat, which ends loading with
			// only the earlier rows cached.
			configs.Add(config.ID, config);
		}
	}
	
	private Recharge_Indonesia_GPConfig processConfigData(List<string> configData)
	{
		Recharge_Indonesia_GPConfig config = new Recharge_Indonesia_GPConfig();
		try
		{
			// A row with fewer than 18 cells throws at the first missing index. The catch logs it
			// and keeps the earlier fields; for example, 16 cells leave SwitchRate and
			// IsFirstCharge at 0.
			config.ID = TypeFunc.GetIntFromString(configData[0]);
			config.RechargeIconAtlas = (configData[1]);
			config.RechargeIconName = (configData[2]);
			config.RechargeName = (configData[3]);
			config.RechargeDesc = (configData[4]);
			config.CurrencyAtlas = (configData[5]);
			config.CurrencyIcon = (configData[6]);
			config.ShowPrice = (configData[7]);
			config.RMBPrice = TypeFunc.GetIntFromString(configData[8]);
			config.TokenNum = TypeFunc.GetIntFromString(configData[9]);
			config.PurchaseTimes = TypeFunc.GetIntFromString(configData[10]);
			config.GoldNumber = TypeFunc.GetIntFromString(configData[11]);
			config.IDString = (configData[12]);
			config.MonthCardDay = TypeFunc.GetIntFromString(configData[13]);
			config.FirstMin = TypeFunc.GetIntFromString(configData[14]);
			config.FirstMax = TypeFunc.GetIntFromString(configData[15]);
			config.SwitchRate = TypeFunc.GetIntFromString(configData[16]);
			config.IsFirstCharge = TypeFunc.GetIntFromString(configData[17]);
		}
		catch (Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex.ToString());
		}
		return config;
	}
	
}
