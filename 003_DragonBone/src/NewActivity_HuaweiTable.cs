/*
 * Loads the second activity config table from the config database on first use and keeps its rows
 * in a dictionary keyed by ID. Either accessor starts the load while the dictionary is null.
 * loadConfigFromDB walks the string rows, and processConfigData maps all 37 columns by position in
 * the same order as NewActivityTable does.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class NewActivity_HuaweiTable {
	
	
	/// <summary>
	/// Stays null until the first accessor call and is never reloaded afterwards.
	/// </summary>
	private Dictionary<int, NewActivity_HuaweiConfig> configs;
	
	
    public NewActivity_HuaweiTable() {
		
	}
  
	public Dictionary<int, NewActivity_HuaweiConfig> GetConfig() {
		if (configs == null) {
			configs = new Dictionary<int, NewActivity_HuaweiConfig>();
			loadConfigFromDB();
		}
		return configs;
	}

	public NewActivity_HuaweiConfig GetConfigByKey(int key) {
		if (configs == null) {
			configs = new Dictionary<int, NewActivity_HuaweiConfig>();
			loadConfigFromDB();
		}
		// Unknown keys are logged as errors and answered with null rather than an exception.
		if (!configs.ContainsKey(key)) {
			DebugEx.Error("Can't find value for given key " + key + " from NewActivity_Huawei");
			return null;
		}
		return configs[key];
	}

    void loadConfigFromDB() {
		List<List<string>> result = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "NewActivity_Huawei");
		int size = result.Count;
		for(int i = 0; i < size; i++) {
			// The scan ends at the first row with an empty first cell, so any rows after it are
			// never read.
			if(result[i][0] == string.Empty) {
				break;
			}
			NewActivity_HuaweiConfig tableData = processConfigData(result[i]);
			// Two rows with the same ID make Dictionary.Add throw part-way through the load, and
			// because configs is already non-null, no later call loads again.
			configs.Add(tableData.ID, tableData);		}
	}

    NewActivity_HuaweiConfig processConfigData(List<string> configData) {
		NewActivity_HuaweiConfig tableData = new NewActivity_HuaweiConfig();

		// An exception in any column is logged and the object is returned with that column and all
		// later ones left at their defaults; for example, a row of only 13 cells sets fields up to
		// ConditionWord and EventType1, then fails at index 13.
		try
		{	
			tableData.ID = TypeFunc.GetIntFromString(configData[0]);
			tableData.Server = TypeFunc.GetIntFromString(configData[1]);
			tableData.TitleType = TypeFunc.GetIntFromString(configData[2]);
			tableData.Repeat = TypeFunc.GetIntFromString(configData[3]);
			tableData.Cycle = TypeFunc.GetIntFromString(configData[4]);
			tableData.ShowType = TypeFunc.GetIntFromString(configData[5]);
			tableData.Title = configData[6];
			tableData.BeginTime = configData[7];
			tableData.EndTime = configData[8];
			tableData.TimeShow = configData[9];
			tableData.Message = configData[10];
			tableData.ConditionWord = configData[11];
			tableData.EventType1 = TypeFunc.GetIntFromString(configData[12]);
			tableData.Target1 = TypeFunc.GetIntFromString(configData[13]);
			tableData.InitType1 = TypeFunc.GetIntFromString(configData[14]);
			tableData.InitValue1 = TypeFunc.GetIntFromString(configData[15]);
			tableData.FinishValue1 = TypeFunc.GetIntFromString(configData[16]);
			tableData.CompareType1 = TypeFunc.GetIntFromString(configData[17]);
			tableData.CalType1 = TypeFunc.GetIntFromString(configData[18]);
			tableData.EventType2 = TypeFunc.GetIntFromString(configData[19]);
			tableData.Target2 = TypeFunc.GetIntFromString(configData[20]);
			tableData.InitType2 = TypeFunc.GetIntFromString(configData[21]);
			tableData.InitValue2 = TypeFunc.GetIntFromString(configData[22]);
			tableData.FinishValue2 = TypeFunc.GetIntFromString(configData[23]);
			tableData.CompareType2 = TypeFunc.GetIntFromString(configData[24]);
			tableData.CalType2 = TypeFunc.GetIntFromString(configData[25]);
			tableData.JumpUI = TypeFunc.GetIntFromString(configData[26]);
			tableData.BeforeText = configData[27];
			tableData.AfterText = configData[28];
			tableData.Prize1 = TypeFunc.GetIntFromString(configData[29]);
			tableData.Quantity1 = TypeFunc.GetIntFromString(configData[30]);
			tableData.Prize2 = TypeFunc.GetIntFromString(configData[31]);
			tableData.Quantity2 = TypeFunc.GetIntFromString(configData[32]);
			tableData.Prize3 = TypeFunc.GetIntFromString(configData[33]);
			tableData.Quantity3 = TypeFunc.GetIntFromString(configData[34]);
			tableData.Prize4 = TypeFunc.GetIntFromString(configData[35]);
			tableData.Quantity4 = TypeFunc.GetIntFromString(configData[36]);


		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError("config load exception: " + e.ToString());
		}

		return tableData;
	}
}
