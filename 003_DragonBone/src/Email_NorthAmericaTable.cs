/*
 * Serves the email_NorthAmerica config table from an in-memory dictionary keyed by ID, filled from
 * the config database on the first getter call. The column layout matches EmailTable: ID, title,
 * body text, then five prize and quantity pairs. loadConfigFromDB feeds rows to processConfigData
 * until it meets a blank ID.
 */
using System.Collections.Generic;
using UnityEngine;

public class Email_NorthAmericaTable
{
    /// <summary>
    /// Shared by both getters; it is created once and never replaced, so the table is not read
    /// again for the life of this instance.
    /// </summary>
    private Dictionary<int, Email_NorthAmericaConfig> configs;
    public Dictionary<int, Email_NorthAmericaConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, Email_NorthAmericaConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public Email_NorthAmericaConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, Email_NorthAmericaConfig>();
            loadConfigFromDB();
        }
        // Unknown IDs are logged with the key and table name and produce null; callers have to
        // handle that case.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from " + "email_NorthAmerica");
            return null;
        }
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> ss = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "email_NorthAmerica");

        int num = ss.Count;
        for (int i = 0; i < num; i++)
        {
            // Stops at the first empty ID cell, so only the leading run of non-blank rows is
            // cached.
            if (ss[i][0] == System.String.Empty) return;
            Email_NorthAmericaConfig item = processConfigData(ss[i]);
            // A duplicate ID throws from Add, ending the load with the rows before it already
            // stored.
            configs.Add(item.ID, item);
        }
    }

    private Email_NorthAmericaConfig processConfigData(List<string> configData)
    {
        Email_NorthAmericaConfig tmpValue = new Email_NorthAmericaConfig();
        // Missing or bad columns do not stop the table load: the exception is logged and the
        // object is returned with the untouched fields at 0 or null.
        try
        {
            tmpValue.ID = (int)TypeFunc.GetIntFromString(configData[0]);
            tmpValue.Title = configData[1];
            tmpValue.Information = configData[2];
            tmpValue.Prize1 = (int)TypeFunc.GetIntFromString(configData[3]);
            tmpValue.Quantity1 = (int)TypeFunc.GetIntFromString(configData[4]);
            tmpValue.Prize2 = (int)TypeFunc.GetIntFromString(configData[5]);
            tmpValue.Quantity2 = (int)TypeFunc.GetIntFromString(configData[6]);
            tmpValue.Prize3 = (int)TypeFunc.GetIntFromString(configData[7]);
            tmpValue.Quantity3 = (int)TypeFunc.GetIntFromString(configData[8]);
            tmpValue.Prize4 = (int)TypeFunc.GetIntFromString(configData[9]);
            tmpValue.Quantity4 = (int)TypeFunc.GetIntFromString(configData[10]);
            tmpValue.Prize5 = (int)TypeFunc.GetIntFromString(configData[11]);
            tmpValue.Quantity5 = (int)TypeFunc.GetIntFromString(configData[12]);
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError("config load exception: " + e.ToString());
        }
        return tmpValue;
    }
}
/// <summary>
/// One email_NorthAmerica row; Title and Information are the raw strings from columns 1 and 2.
/// </summary>
public class Email_NorthAmericaConfig
{
    public int ID;
    public string Title;
    public string Information;
    public int Prize1;
    public int Quantity1;
    public int Prize2;
    public int Quantity2;
    public int Prize3;
    public int Quantity3;
    public int Prize4;
    public int Quantity4;
    public int Prize5;
    public int Quantity5;
}
