/*
 * Reads the Concord config table into a dictionary keyed by ID the first time either getter is
 * called, and serves later calls from that cache. Each row gives an ID, a HeroID and three text
 * columns, InputBox1 to InputBox3, in that order.
 */
using System.Collections.Generic;

public class ConcordConfig
{
		public int ID;
		public int HeroID;
		public string InputBox1;
		public string InputBox2;
		public string InputBox3;
}

public class ConcordTable
{
    private Dictionary<int, ConcordConfig> configs;

    public ConcordTable()
    {

    }

    public Dictionary<int, ConcordConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ConcordConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    /// <summary>
    /// Returns null after logging when the ID is absent, so callers must check the result.
    /// </summary>
    public ConcordConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, ConcordConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from Concord");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Concord");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            // Rows are read from the start, and the first row whose first cell is empty ends
            // loading, so an empty table or a blank first row leaves the dictionary empty and
            // every lookup returns null.
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            ConcordConfig cfg = processConfigData(lstCfgs[i]);
            configs.Add(cfg.ID, cfg);
        }
    }


	private ConcordConfig processConfigData(List<string> configData)
	{
		ConcordConfig someConfig = new ConcordConfig();
		try
		{
										someConfig.ID = TypeFunc.GetIntFromString(configData[0]);
									someConfig.HeroID = TypeFunc.GetIntFromString(configData[1]);
									someConfig.InputBox1 = configData[2];
									someConfig.InputBox2 = configData[3];
									someConfig.InputBox3 = configData[4];
								}
		catch (System.Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//羁绊ID，英雄组合排列
