/*
 * Lazily loads the ActionEventFormula table from the config database into a dictionary of
 * ActionEventFormulaConfig rows keyed by ID. GetConfig and GetConfigByKey share the configs field:
 * whichever runs first creates it and fills it through loadConfigFromDB, and later calls reuse it.
 * Each row's columns 0 to 3 become ID, CurrentEvent, InputEvent and PlayStyle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActionEventFormulaConfig
{
    public Int32 ID;
    public string CurrentEvent;
    public string InputEvent;
    public string PlayStyle;
}

public class ActionEventFormulaTable
{
    private Dictionary<int, ActionEventFormulaConfig> configs;
    public Dictionary<int, ActionEventFormulaConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ActionEventFormulaConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public ActionEventFormulaConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ActionEventFormulaConfig>();
            loadConfigFromDB();
        }
				
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from ActionEventFormula");
			return null;
		}
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> sourceList = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActionEventFormula");
        for (int i = 0, all = sourceList.Count; i < all; i++)
        {
            // Reading stops at the first row whose ID column is empty; any rows after it are
            // ignored.
            if (sourceList[i][0] == string.Empty)
            {
                break;
            }
            ActionEventFormulaConfig data = processConfigData(sourceList[i]);
            configs.Add(data.ID, data);
        }
    }

    private ActionEventFormulaConfig processConfigData(List<string> configData)
    {
        ActionEventFormulaConfig data = new ActionEventFormulaConfig();

        // A short row or a failing conversion is only logged; the object is still returned with
        // the fields set before the failure, and is added under whatever ID it holds, 0 if column
        // 0 failed.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.CurrentEvent = configData[1];
            data.InputEvent = configData[2];
            data.PlayStyle = configData[3];
        }
        catch (System.Exception exp)
        {
            Debug.LogError("config load exception: " + exp.ToString());
        }
        return data;
    }
}
