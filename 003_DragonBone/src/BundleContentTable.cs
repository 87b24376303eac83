/*
 * Maps each resource name to the name of the bundle that contains it, reading the BundleContent
 * config table into a string-keyed dictionary the first time either getter is called. Both getters
 * share the lazy-load check. A lookup by an unlisted name logs an error and returns null.
 */
using System.Collections.Generic;

public class BundleContentConfig
{
		public string ResourceName;
		public string BundleName;
}

public class BundleContentTable
{
    /// <summary>
    /// Keys use the default string comparer, so lookups are case-sensitive and must match the
    /// table's ResourceName text exactly.
    /// </summary>
    private Dictionary<string, BundleContentConfig> configs;

    public BundleContentTable()
    {

    }

    public Dictionary<string, BundleContentConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<string, BundleContentConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public BundleContentConfig GetConfigByKey(string key)
    {
        if (configs == null)
        {
            configs = new Dictionary<string, BundleContentConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from BundleContent");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "BundleContent");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            BundleContentConfig cfg = processConfigData(lstCfgs[i]);
            // Each resource can be listed only once; a repeated name makes Add throw and leaves
            // the later rows unloaded.
            configs.Add(cfg.ResourceName, cfg);
        }
    }


	private BundleContentConfig processConfigData(List<string> configData)
	{
		BundleContentConfig someConfig = new BundleContentConfig();
		try
		{
										someConfig.ResourceName = configData[0];
									someConfig.BundleName = configData[1];
								}
		catch (System.Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//asset-bundle与其所包含资源Table
