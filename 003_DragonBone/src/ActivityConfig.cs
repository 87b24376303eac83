/*
 * Lazily loads the Activity table from the config database into a dictionary of ActivityConfig
 * keyed by ID. Both getters create and fill the shared configs field on first use and return the
 * cached data afterwards; GetConfigByKey logs and returns null for an unknown ID. Loading reads
 * rows in order, stops at the first empty ID cell, and maps 22 columns per row, keeping text such
 * as times and messages as raw strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActivityConfig
{
    public Int32 ID;
    public Int32 Type;
    public Int32 Repeat;
    public Int32 ShowType;
    public string Title;
    /// <summary>
    /// BeginTime, Endtime and TimeShow hold the raw cell text; nothing here parses them as times.
    /// </summary>
    public string BeginTime;
    public string Endtime;
    public string TimeShow;
    public string Message;
    public string ConditionWord;
    public Int32 Condition1;
    public Int32 JumpUI;
    public string Before;
    public string After;
    /// <summary>
    /// The four reward slots are Prize/Quantity pairs; slot N sits in columns 12+2N and 13+2N, so
    /// Prize3 is column 18 and Quantity3 column 19.
    /// </summary>
    public Int32 Prize1;
    public Int32 Quantity1;
    public Int32 Prize2;
    public Int32 Quantity2;
    public Int32 Prize3;
    public Int32 Quantity3;
    public Int32 Prize4;
    public Int32 Quantity4;
}

public class ActivityTable
{
    private Dictionary<int, ActivityConfig> configs;
    public Dictionary<int, ActivityConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ActivityConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public ActivityConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ActivityConfig>();
            loadConfigFromDB();
        }
				
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from Activity");
			return null;
		}
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> sourceList = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "Activity");
        for (int i = 0, all = sourceList.Count; i < all; i++)
        {
            // An empty ID cell marks the end of the data; rows after it are skipped even if
            // filled.
            if (sourceList[i][0] == string.Empty)
            {
                break;
            }
            ActivityConfig data = processConfigData(sourceList[i]);
            configs.Add(data.ID, data);
        }
    }

    private ActivityConfig processConfigData(List<string> configData)
    {
        ActivityConfig data = new ActivityConfig();

        // Any exception inside this block, such as a row with fewer than 22 cells, is logged and
        // the partly filled object is still returned and added.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.Type = TypeFunc.GetIntFromString(configData[1]);
            data.Repeat = TypeFunc.GetIntFromString(configData[2]);
            data.ShowType = TypeFunc.GetIntFromString(configData[3]);
            data.Title = configData[4];
            data.BeginTime = configData[5];
            data.Endtime = configData[6];
            data.TimeShow = configData[7];
            data.Message = configData[8];
            data.ConditionWord = configData[9];
            data.Condition1 = TypeFunc.GetIntFromString(configData[10]);
            data.JumpUI = TypeFunc.GetIntFromString(configData[11]);
            data.Before = configData[12];
            data.After = configData[13];
            data.Prize1 = TypeFunc.GetIntFromString(configData[14]);
            data.Quantity1 = TypeFunc.GetIntFromString(configData[15]);
            data.Prize2 = TypeFunc.GetIntFromString(configData[16]);
            data.Quantity2 = TypeFunc.GetIntFromString(configData[17]);
            data.Prize3 = TypeFunc.GetIntFromString(configData[18]);
            data.Quantity3 = TypeFunc.GetIntFromString(configData[19]);
            data.Prize4 = TypeFunc.GetIntFromString(configData[20]);
            data.Quantity4 = TypeFunc.GetIntFromString(configData[21]);
        }
        catch (System.Exception exp)
        {
            Debug.LogError("config load exception: " + exp.ToString());
        }
        return data;
    }
}
