/*
 * Caches the IPConfig table in a dictionary keyed by the Platform string rather than an int ID,
 * loading it on first access. Each row's ten cells fill an IPConfigConfig, with only the two ports
 * parsed.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class IPConfigTable
{
	private Dictionary<string, IPConfigConfig> configs;
	public IPConfigTable()
	{
	}
	
	public Dictionary<string, IPConfigConfig> GetConfig()
	{
		if (configs == null)
		{
			configs = new Dictionary<string, IPConfigConfig>();
			loadConfigFromDB();
		}
		return configs;
	}
	/// <summary>
	/// A null key makes ContainsKey throw ArgumentNullException; other unknown keys are logged and
	/// return null.
	/// </summary>
	public IPConfigConfig GetConfigByKey(string key)
	{
		
		if (configs == null)
		{
			configs = new Dictionary<string, IPConfigConfig>();
			loadConfigFromDB();
		}
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from IPConfig");
		   return null;
		}
		
		return configs[key];
	}
	void loadConfigFromDB ()
	{
		List<List<string>> dbConfigData = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "IPConfig");
		for (int i=0; i< dbConfigData.Count; i++)
		{
			if (dbConfigData[i][0] == string.Empty)
				break;
			IPConfigConfig p = processConfigData (dbConfigData [i]);
			// Platform comes from the already-checked column 0 and is read first, so the key is
			// set even if later cells fail; a repeated Platform makes Add throw.
			configs.Add (p.Platform, p);
		}
	}
	IPConfigConfig processConfigData (List<string> configData)
	{
		IPConfigConfig tmp = new IPConfigConfig ();
		try {
		tmp.Platform = configData [0];
		tmp.PID = configData [1];
		tmp.IPAddressLogin = configData [2];
		tmp.PlatformPortLogin = TypeFunc.GetIntFromString (configData [3]);
		tmp.IPAddressChat = configData [4];
		tmp.PlatformPortChat = TypeFunc.GetIntFromString (configData [5]);
		tmp.ResUpdateURL = configData [6];
		tmp.NewVersionURL = configData [7];
		tmp.NoticeURL = configData [8];
		tmp.ServiceMail = configData [9];
		}catch (Exception e) {
			Debug.LogError("config load exception: " + e.ToString());
		}
		return tmp;
	}
}
