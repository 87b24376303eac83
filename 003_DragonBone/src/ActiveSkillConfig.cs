/*
 * Lazily loads the ActiveSkill table from the config database and serves it as a dictionary of
 * ActiveSkillConfig keyed by ID. The configs field starts null; the first call to either getter
 * creates it and loadConfigFromDB fills it, so the table is read once per ActiveSkillTable
 * instance. loadConfigFromDB walks rows until one with an empty first column and hands each to
 * processConfigData, which maps sixteen columns onto the fields in declaration order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActiveSkillConfig
{
    public Int32 ID;
    public string PrepareAction;
    public string PrepareEffect;
    public string StartAction;
    public Int32 ActionDelay;
    public string StartEffect;
    public Int32 StartSound;
    public Int32 StartDelay;
    public string FlyEffect;
    public Int32 FlySpeed;
    public Int32 CameraShake;
    public string HitEffect;
    public Int32 HitSound;
    public string HitAction;
    public Int32 SelectObject;
    public Int32 Cool;
}

public class ActiveSkillTable
{
    private Dictionary<int, ActiveSkillConfig> configs;
    public Dictionary<int, ActiveSkillConfig> GetConfig()
    {
        if (configs == null)
        {
            // The dictionary is assigned before loading because loadConfigFromDB adds into this
            // field directly.
            configs = new Dictionary<int, ActiveSkillConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public ActiveSkillConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ActiveSkillConfig>();
            loadConfigFromDB();
        }
				
		// A missing key is logged through DebugEx.Error and reported as null, so callers must
		// check the result.
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from ActiveSkill");
			return null;
		}
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> sourceList = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActiveSkill");
        for (int i = 0, all = sourceList.Count; i < all; i++)
        {
            if (sourceList[i][0] == string.Empty)
            {
                break;
            }
            ActiveSkillConfig data = processConfigData(sourceList[i]);
            // Dictionary.Add throws ArgumentException if two rows carry the same ID.
            configs.Add(data.ID, data);
        }
    }

    private ActiveSkillConfig processConfigData(List<string> configData)
    {
        ActiveSkillConfig data = new ActiveSkillConfig();

        try
        {
            // Text columns (1, 2, 3, 5, 8, 11, 13) are copied as-is; the other nine go through
            // TypeFunc.GetIntFromString.
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.PrepareAction = configData[1];
            data.PrepareEffect = configData[2];
            data.StartAction = configData[3];
            data.ActionDelay = TypeFunc.GetIntFromString(configData[4]);
            data.StartEffect = configData[5];
            data.StartSound = TypeFunc.GetIntFromString(configData[6]);
            data.StartDelay = TypeFunc.GetIntFromString(configData[7]);
            data.FlyEffect = configData[8];
            data.FlySpeed = TypeFunc.GetIntFromString(configData[9]);
            data.CameraShake = TypeFunc.GetIntFromString(configData[10]);
            data.HitEffect = configData[11];
            data.HitSound = TypeFunc.GetIntFromString(configData[12]);
            data.HitAction = configData[13];
            data.SelectObject = TypeFunc.GetIntFromString(configData[14]);
            data.Cool = TypeFunc.GetIntFromString(configData[15]);
        }
        catch (System.Exception exp)
        {
            Debug.LogError("config load exception: " + exp.ToString());
        }
        return data;
    }
}
