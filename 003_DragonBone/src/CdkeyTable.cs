/*
 * Reads the Cdkey config table on first use into a dictionary keyed by ID, where each row holds a
 * package type, a repeat value and five prize and quantity pairs. GetConfig and GetConfigByKey
 * share one lazy-load check, so the table is read from the database at most once per CdkeyTable
 * instance.
 */
using System.Collections.Generic;

public class CdkeyConfig
{
		public int ID;
		public int PackageType;
		public int Repeat;
		/// <summary>
		/// Prize and quantity fields are filled pairwise from alternating columns: Prize1 from
		/// column 3 and Quantity1 from column 4, up to Prize5 and Quantity5 from columns 11 and 12.
		/// </summary>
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

public class CdkeyTable
{
    private Dictionary<int, CdkeyConfig> configs;

    public CdkeyTable()
    {

    }

    /// <summary>
    /// The returned dictionary is the cache itself, so changing it changes later GetConfigByKey
    /// results for every caller that shares this instance.
    /// </summary>
    public Dictionary<int, CdkeyConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<int, CdkeyConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public CdkeyConfig GetConfigByKey(int key)
    {
        if (configs == null)
        {
            configs = new Dictionary<int, CdkeyConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from Cdkey");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "Cdkey");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            // A row whose first cell is the empty string ends loading, and every row after it is
            // skipped even if it holds data.
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            CdkeyConfig cfg = processConfigData(lstCfgs[i]);
            configs.Add(cfg.ID, cfg);
        }
    }


	private CdkeyConfig processConfigData(List<string> configData)
	{
		CdkeyConfig someConfig = new CdkeyConfig();
		try
		{
										someConfig.ID = TypeFunc.GetIntFromString(configData[0]);
									someConfig.PackageType = TypeFunc.GetIntFromString(configData[1]);
									someConfig.Repeat = TypeFunc.GetIntFromString(configData[2]);
									someConfig.Prize1 = TypeFunc.GetIntFromString(configData[3]);
									someConfig.Quantity1 = TypeFunc.GetIntFromString(configData[4]);
									someConfig.Prize2 = TypeFunc.GetIntFromString(configData[5]);
									someConfig.Quantity2 = TypeFunc.GetIntFromString(configData[6]);
									someConfig.Prize3 = TypeFunc.GetIntFromString(configData[7]);
									someConfig.Quantity3 = TypeFunc.GetIntFromString(configData[8]);
									someConfig.Prize4 = TypeFunc.GetIntFromString(configData[9]);
									someConfig.Quantity4 = TypeFunc.GetIntFromString(configData[10]);
									someConfig.Prize5 = TypeFunc.GetIntFromString(configData[11]);
									someConfig.Quantity5 = TypeFunc.GetIntFromString(configData[12]);
								}
		catch (System.Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//激活码Table
