/*
 * Reads the email config table into a dictionary keyed by ID on the first request, and returns
 * that same dictionary on every later GetConfig call. processConfigData turns each row into an
 * EmailConfig, keeping the title and body text as strings and parsing five prize and quantity
 * pairs.
 */
using System.Collections.Generic;
using UnityEngine;

public class EmailTable
{
    private Dictionary<int, EmailConfig> configs;
    /// <summary>
    /// Returns the cached dictionary itself, so any change a caller makes to it is seen by every
    /// later lookup.
    /// </summary>
    public Dictionary<int, EmailConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, EmailConfig>();
            loadConfigFromDB();
        }
        return configs;
    }

    public EmailConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, EmailConfig>();
            loadConfigFromDB();
        }
        // An ID with no row yields null after an error log naming the key and table, so callers
        // must null-check.
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from " + "email");
            return null;
        }
        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> ss = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "email");

        int num = ss.Count;
        for (int i = 0; i < num; i++)
        {
            // Loading ends at the first blank ID, so a gap in the table hides all rows below it.
            if (ss[i][0] == System.String.Empty) return;
            EmailConfig item = processConfigData(ss[i]);
            configs.Add(item.ID, item);
        }
    }

    private EmailConfig processConfigData(List<string> configData)
    {
        EmailConfig tmpValue = new EmailConfig();
        try
        {
            tmpValue.ID = (int)TypeFunc.GetIntFromString(configData[0]);
            tmpValue.Title = configData[1];
            tmpValue.Information = configData[2];
            // Prize and quantity alternate from column 3 on: pair N uses columns 2N+1 and 2N+2, so
            // pair 1 reads columns 3 and 4 and pair 5 reads columns 11 and 12.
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
/// One email row built from the thirteen columns of the email table; a field whose column was
/// missing stays 0 or null.
/// </summary>
public class EmailConfig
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
