/*
 * Lazily loads the brave config table into a dictionary keyed by ID, and answers requests for the
 * whole table or for a single ID from it. Whichever getter runs first creates the dictionary and
 * fills it; the constructor loads nothing. Each row's thirteen columns map by position onto a
 * BraveConfig, and the numeric ones go through TypeFunc.GetIntFromString.
 */
using System.Collections.Generic;

public class BraveTable
{
    private Dictionary<int, BraveConfig> configs;

    public BraveTable()
    {

    }

    public Dictionary<int, BraveConfig> GetConfig()
    {
        if (configs == null)
        {
            // The field is assigned before loading because loadConfigFromDB adds straight into it;
            // if the load throws midway, the field stays non-null and the partial set is never
            // reloaded.
            configs = new Dictionary<int, BraveConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public BraveConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, BraveConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from brave");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "brave");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            BraveConfig cfg = processConfigData(lstCfgs[i]);
            // Dictionary.Add throws on a repeated ID, which ends the load with only the earlier
            // rows present.
            configs.Add(cfg.ID, cfg);
        }
    }


	private BraveConfig processConfigData(List<string> configData)
	{
		BraveConfig someConfig = new BraveConfig();
		try
		{
										someConfig.ID = TypeFunc.GetIntFromString(configData[0]);
									someConfig.LevelName = configData[1];
									someConfig.InsetAtlas = configData[2];
									someConfig.InsetName = configData[3];
									someConfig.RelateLevel = configData[4];
									someConfig.Des = configData[5];
									someConfig.ResetCost = TypeFunc.GetIntFromString(configData[6]);
									someConfig.CostStep = TypeFunc.GetIntFromString(configData[7]);
									someConfig.MaxCost = TypeFunc.GetIntFromString(configData[8]);
									someConfig.OpenTime = TypeFunc.GetIntFromString(configData[9]);
									someConfig.ErrorText = TypeFunc.GetIntFromString(configData[10]);
									someConfig.Tips = configData[11];
									someConfig.Miaoshu = configData[12];
								}
		catch (System.Exception ex)
		{
			// Any exception while reading a row lands here, and the half-filled config is still
			// returned and stored under the ID that was read, or 0 if column 0 failed.
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//勇者自动爬塔数据Table
