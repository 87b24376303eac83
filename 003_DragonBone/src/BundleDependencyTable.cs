/*
 * Reads the BundleDependency config table once, on first request, into a dictionary from a bundle
 * name to one dependency bundle name. The first call to either getter creates and fills the
 * dictionary, and later calls return that same instance. Rows are read in order until one starts
 * with an empty cell.
 */
using System.Collections.Generic;

public class BundleDependencyConfig
{
		public string BundleName;
		public string DependencyBundleName;
}

public class BundleDependencyTable
{
    private Dictionary<string, BundleDependencyConfig> configs;

    public BundleDependencyTable()
    {

    }

    public Dictionary<string, BundleDependencyConfig> GetConfig()
    {
        if (configs == null)
        {
            configs = new Dictionary<string, BundleDependencyConfig>();
            loadConfigFromDB();
        }

        return configs;
    }

    public BundleDependencyConfig GetConfigByKey(string key)
    {
        if (configs == null)
        {
            configs = new Dictionary<string, BundleDependencyConfig>();
            loadConfigFromDB();
        }
        if (!configs.ContainsKey(key))
        {
            DebugEx.Error("Can't find value for given key " + key + " from BundleDependency");
            return null;
        }

        return configs[key];
    }

    private void loadConfigFromDB()
    {
        List<List<string>> lstCfgs = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "BundleDependency");

        int cnt = lstCfgs.Count;
        for (int i = 0; i < cnt; i++)
        {
            if (lstCfgs[i][0] == string.Empty)
            {
                //大于最大id，所以直接返回
                return;
            }

            BundleDependencyConfig cfg = processConfigData(lstCfgs[i]);
            // Keying by BundleName means a bundle can record only one DependencyBundleName; a
            // second row for the same bundle makes Add throw.
            configs.Add(cfg.BundleName, cfg);
        }
    }


	private BundleDependencyConfig processConfigData(List<string> configData)
	{
		BundleDependencyConfig someConfig = new BundleDependencyConfig();
		try
		{
										someConfig.BundleName = configData[0];
									// If a row has a single cell, reading index 1 throws; the
									// exception is logged and the entry is still stored with
									// DependencyBundleName null.
									someConfig.DependencyBundleName = configData[1];
								}
		catch (System.Exception ex)
		{
			UnityEngine.Debug.LogError("config load exception: " + ex);
		}
		
		return someConfig;
    }
}
//asset-bundle间依赖关系Table
