/*
 * Loads the EquipValue table from the config database into an int-keyed dictionary of
 * EquipValueConfig rows on first use. Both public getters share the configs field: whichever runs
 * first creates the dictionary and fills it through loadConfigFromDB, which passes each row to
 * processConfigData and stores the result under its parsed ID. Later calls reuse that dictionary
 * without reading the database again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EquipValueTable
{
	/// <summary>
	/// Null until the first getter call and never reset afterwards, so an empty table is not
	/// reread.
	/// </summary>
	Dictionary<int, EquipValueConfig> configs;
	
    public Dictionary<int, EquipValueConfig> GetConfig()
    {
		if(null == configs)
		{
			configs = new Dictionary<int, EquipValueConfig>();
    		loadConfigFromDB();
		}
		
        return configs;
    }
	
	public EquipValueConfig GetConfigByKey(int key)
	{
		if(null == configs)
		{
			configs = new Dictionary<int, EquipValueConfig>();
    		loadConfigFromDB();
		}
		
		// A missing key is logged and answered with null, so callers must check the result.
		if(!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from EquipValue");
			return null;
		}
		
        return configs[key];
	}
	
	private void loadConfigFromDB()
	{
		List<List<string> > fullTable = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "EquipValue");
		int rowCount = fullTable.Count;
		
		for (int i = 0; i < rowCount; ++i)
		{
			// Loading stops at the first row whose ID cell is empty; rows after it are skipped
			// too.
			if (fullTable[i][0] == string.Empty)
			{
				return;
			}
			
			EquipValueConfig config = processConfigData(fullTable[i]);
			configs.Add(config.ID, config);
		}
	}
	
	private EquipValueConfig processConfigData(List<string> configData)
	{
		EquipValueConfig config = new EquipValueConfig();
		
		// Columns after the ID come in Max/Min pairs per stat, Max first, e.g. Hit reads Max from
		// cell 15 and Min from cell 16. A row that is too short throws at its first missing cell;
		// the catch logs it and the fields not yet read keep their defaults.
		try
		{
			config.ID = TypeFunc.GetIntFromString(configData[0]);	
			config.AttackMax = TypeFunc.GetIntFromString(configData[1]);	
			config.AttackMin = TypeFunc.GetIntFromString(configData[2]);	
			config.DefenseMax = TypeFunc.GetIntFromString(configData[3]);	
			config.DefenseMin = TypeFunc.GetIntFromString(configData[4]);	
			config.HPMax = TypeFunc.GetIntFromString(configData[5]);	
			config.HPMin = TypeFunc.GetIntFromString(configData[6]);	
			config.RecoverMax = TypeFunc.GetIntFromString(configData[7]);	
			config.RecoverMin = TypeFunc.GetIntFromString(configData[8]);	
			config.AttackSpeedMax = TypeFunc.GetIntFromString(configData[9]);	
			config.AttackSpeedMin = TypeFunc.GetIntFromString(configData[10]);	
			config.MoveSpeedMax = TypeFunc.GetIntFromString(configData[11]);	
			config.MoveSpeedMin = TypeFunc.GetIntFromString(configData[12]);	
			config.DodgeMax = TypeFunc.GetIntFromString(configData[13]);	
			config.DodgeMin = TypeFunc.GetIntFromString(configData[14]);	
			config.HitMax = TypeFunc.GetIntFromString(configData[15]);	
			config.HitMin = TypeFunc.GetIntFromString(configData[16]);	
			config.CriticalMax = TypeFunc.GetIntFromString(configData[17]);	
			config.CriticalMin = TypeFunc.GetIntFromString(configData[18]);	
			config.PowerMax = TypeFunc.GetIntFromString(configData[19]);	
			config.PowerMin = TypeFunc.GetIntFromString(configData[20]);	
			config.DexterityMax = TypeFunc.GetIntFromString(configData[21]);	
			config.DexterityMin = TypeFunc.GetIntFromString(configData[22]);	
			config.ConstitutionMax = TypeFunc.GetIntFromString(configData[23]);	
			config.ConstitutionMin = TypeFunc.GetIntFromString(configData[24]);	
			config.StaminaMax = TypeFunc.GetIntFromString(configData[25]);	
			config.StaminaMin = TypeFunc.GetIntFromString(configData[26]);	
		}
		catch(Exception ex)
		{
			Debug.LogError("config load exception: " + ex.ToString());
		}
		
		return config;
	}
}
