/*
 * Loads the huo config table into a dictionary keyed by ID on the first call to either getter,
 * then answers from that cache. Each row is parsed column by column into a HuoConfig that mixes
 * int and string fields.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class HuoTable
{
	private Dictionary<int, HuoConfig> configs;
	public HuoTable()
	{
	}
	
	public Dictionary<int, HuoConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<int, HuoConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	/// <summary>
	/// Missing keys are logged with the table name and return null.
	/// </summary>
	public HuoConfig GetConfigByKey(int key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<int, HuoConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from huo");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "huo");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			if (dbConfigData[i][0] == string.Empty)
				break;
			HuoConfig p = processConfigData (dbConfigData [i]);
			configs.Add (p.ID, p);
		}
	}
	HuoConfig processConfigData (List<string> configData)
	{
		HuoConfig tmp = new HuoConfig ();
		try {
		tmp.ID = TypeFunc.GetIntFromString (configData [0]);
		tmp.HID = TypeFunc.GetIntFromString (configData [1]);
		tmp.Type = TypeFunc.GetIntFromString (configData [2]);
		tmp.Value = TypeFunc.GetIntFromString (configData [3]);
		tmp.State = TypeFunc.GetIntFromString (configData [4]);
		// BeginTime and EndTime are copied as the raw cell text; no date parsing happens here.
		tmp.BeginTime = configData [5];
		tmp.EndTime = configData [6];
		tmp.Title = configData [7];
		tmp.Repeat = TypeFunc.GetIntFromString (configData [8]);
		tmp.MailTitle = configData [9];
		tmp.MailInformation = configData [10];
		// Five prize and quantity pairs follow from column 11; Prizen reads column 9 + 2n and
		// Quantityn column 10 + 2n, for example Prize3 at 15 and Quantity3 at 16.
		tmp.Prize1 = TypeFunc.GetIntFromString (configData [11]);
		tmp.Quantity1 = TypeFunc.GetIntFromString (configData [12]);
		tmp.Prize2 = TypeFunc.GetIntFromString (configData [13]);
		tmp.Quantity2 = TypeFunc.GetIntFromString (configData [14]);
		tmp.Prize3 = TypeFunc.GetIntFromString (configData [15]);
		tmp.Quantity3 = TypeFunc.GetIntFromString (configData [16]);
		tmp.Prize4 = TypeFunc.GetIntFromString (configData [17]);
		tmp.Quantity4 = TypeFunc.GetIntFromString (configData [18]);
		tmp.Prize5 = TypeFunc.GetIntFromString (configData [19]);
		tmp.Quantity5 = TypeFunc.GetIntFromString (configData [20]);
		}catch (Exception e) {
			// A row cut off after column 14 throws at Prize3, leaving Prize3 through Quantity5 at
			// 0.
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
