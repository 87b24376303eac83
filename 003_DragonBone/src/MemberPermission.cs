/*
 * Loads the MemberPermission table, with one row per ID and ten int permission columns. The
 * columns cover member approval, expulsion, promotion and demotion, quitting and dismissing the
 * guild, editing the notice, upgrading the guild and its events, and transferring power. The
 * dictionary is created and filled from the config database on the first GetConfig or
 * GetConfigByKey call and reused afterwards.
 */
using System;
using System.Collections.Generic;

public class MemberPermissionConfig
{
	public int ID;
	public int MemberApproval;
	public int MemberExpel;
	public int MemberPromote;
	public int MemberDemotion;
	public int QuitGuild;
	public int DismissGuild;
	public int EditNotice;
	public int UpgradeGuild;
	public int UpgradeEvent;
	public int TransferPower;
}

public class MemberPermissionTable
{
	private Dictionary<int, MemberPermissionConfig > configs;

	public	MemberPermissionTable()
	{
	}

	public  Dictionary<int, MemberPermissionConfig> GetConfig()
	{
		if(configs == null)
		{
			configs = new Dictionary<int, MemberPermissionConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public MemberPermissionConfig GetConfigByKey(int key)
	{
		if(configs == null)
		{
			configs = new Dictionary<int, MemberPermissionConfig>();
			loadConfigFromDB();
		}
		if(configs.ContainsKey(key) == false){
			DebugEx.Error("Can't find value for given key " + key + " from MemberPermission");
			return null;
		}
		return configs[key];
	}

	void loadConfigFromDB()
	{
		List<List<string>> dbTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "MemberPermission");
		int rowCount = dbTable.Count;
		for(int i=0;i<rowCount;i++)
		{
			// The first empty ID cell stops reading, so rows placed after a blank line are not
			// loaded.
			if (dbTable[i][0] == string.Empty) {
				return;
			}else{
				MemberPermissionConfig record = processConfigData(dbTable[i]);
				// A duplicate ID throws from Add and is not caught here.
				configs.Add(record.ID, record);
			}
		}
	}

	private MemberPermissionConfig processConfigData(List<string> configData)
	{
		MemberPermissionConfig config = new MemberPermissionConfig();
		try 
		{
			// Columns 0 to 10 map to the fields in declaration order. If a row has fewer cells,
			// the caught exception is logged and the remaining fields stay at 0.
			config.ID = TypeFunc.GetIntFromString (configData [0]);

			config.MemberApproval = TypeFunc.GetIntFromString(configData[1]);
			config.MemberExpel = TypeFunc.GetIntFromString(configData[2]);
			config.MemberPromote = TypeFunc.GetIntFromString(configData[3]);
			config.MemberDemotion = TypeFunc.GetIntFromString(configData[4]);
			config.QuitGuild = TypeFunc.GetIntFromString(configData[5]);
			config.DismissGuild = TypeFunc.GetIntFromString(configData[6]);
			config.EditNotice = TypeFunc.GetIntFromString(configData[7]);
			config.UpgradeGuild = TypeFunc.GetIntFromString(configData[8]);
			config.UpgradeEvent = TypeFunc.GetIntFromString(configData[9]);
			config.TransferPower = TypeFunc.GetIntFromString(configData[10]);

		}
		catch (Exception e) 
		{
			UnityEngine.Debug.LogError ("config load exception: " + e.ToString ());
		}
		return config;
	}

}
