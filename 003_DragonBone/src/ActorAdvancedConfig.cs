/*
 * Lazily loads the ActorAdvanced table from the config database into a dictionary of
 * ActorAdvancedConfig keyed by ID. The shared configs field is created and filled by whichever
 * getter runs first, then reused; a lookup for an unknown ID logs an error and yields null. Each
 * of the 17 columns is converted with TypeFunc.GetIntFromString, covering resource, level limit,
 * two item/amount pairs and ten stat values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActorAdvancedConfig
{
    public Int32 ID;
    public Int32 ActorResource;
    public Int32 ActorLevelLimit;
    /// <summary>
    /// The two cost pairs read columns 3–4 and 5–6: AdvancedNeedItem1 with AdvancedItemNum1, then
    /// AdvancedNeedItem2 with AdvancedItemNum2.
    /// </summary>
    public Int32 AdvancedNeedItem1;
    public Int32 AdvancedItemNum1;
    public Int32 AdvancedNeedItem2;
    public Int32 AdvancedItemNum2;
    public Int32 Power;
    public Int32 Dexterity;
    public Int32 Constitution;
    public Int32 Stamina;
    public Int32 AdvancedAttack;
    public Int32 AdvancedDefense;
    public Int32 AdvancedHP;
    public Int32 AdvancedDodge;
    public Int32 AdvancedHit;
    public Int32 AdvancedCritical;
}

public class ActorAdvancedTable
{
    private Dictionary<int, ActorAdvancedConfig> configs;
    public Dictionary<int, ActorAdvancedConfig> GetConfig()
    {
        if (configs == null)
        {
            // Created before loadConfigFromDB runs, since that method adds straight into configs.
            configs = new Dictionary<int, ActorAdvancedConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public ActorAdvancedConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ActorAdvancedConfig>();
            loadConfigFromDB();
        }
				
		if (!configs.ContainsKey(key))
		{
			DebugEx.Error("Can't find value for given key " + key + " from ActorAdvanced");
			return null;
		}
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> sourceList = DataBaseMG.Ins.ReadFullTable(DatabaseType.ConfigDB, "ActorAdvanced");
        for (int i = 0, all = sourceList.Count; i < all; i++)
        {
            if (sourceList[i][0] == string.Empty)
            {
                break;
            }
            ActorAdvancedConfig data = processConfigData(sourceList[i]);
            // Dictionary.Add throws on a repeated ID, stopping the load at that row.
            configs.Add(data.ID, data);
        }
    }

    private ActorAdvancedConfig processConfigData(List<string> configData)
    {
        ActorAdvancedConfig data = new ActorAdvancedConfig();

        // A failure on any column is caught and logged here, so a bad row still yields an object
        // whose later fields stay 0.
        try
        {
            data.ID = TypeFunc.GetIntFromString(configData[0]);
            data.ActorResource = TypeFunc.GetIntFromString(configData[1]);
            data.ActorLevelLimit = TypeFunc.GetIntFromString(configData[2]);
            data.AdvancedNeedItem1 = TypeFunc.GetIntFromString(configData[3]);
            data.AdvancedItemNum1 = TypeFunc.GetIntFromString(configData[4]);
            data.AdvancedNeedItem2 = TypeFunc.GetIntFromString(configData[5]);
            data.AdvancedItemNum2 = TypeFunc.GetIntFromString(configData[6]);
            data.Power = TypeFunc.GetIntFromString(configData[7]);
            data.Dexterity = TypeFunc.GetIntFromString(configData[8]);
            data.Constitution = TypeFunc.GetIntFromString(configData[9]);
            data.Stamina = TypeFunc.GetIntFromString(configData[10]);
            data.AdvancedAttack = TypeFunc.GetIntFromString(configData[11]);
            data.AdvancedDefense = TypeFunc.GetIntFromString(configData[12]);
            data.AdvancedHP = TypeFunc.GetIntFromString(configData[13]);
            data.AdvancedDodge = TypeFunc.GetIntFromString(configData[14]);
            data.AdvancedHit = TypeFunc.GetIntFromString(configData[15]);
            data.AdvancedCritical = TypeFunc.GetIntFromString(configData[16]);
        }
        catch (System.Exception exp)
        {
            Debug.LogError("config load exception: " + exp.ToString());
        }
        return data;
    }
}
