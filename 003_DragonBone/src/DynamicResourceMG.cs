/*
 * Keeps the client's downloadable asset bundles up to date and loads assets from them.
 * CheckVersionNeedDownLoad reads the remote version list and compares it with the version stored
 * in PlayerPrefs. It then runs UpdateSubVersion for each newer patch, which writes each listed
 * bundle into the persistent data folder, and afterwards reads the dependency and content maps
 * kept there. The load methods map an asset path to its bundle, open that bundle and its
 * dependencies once into DicAssets, and fall back to Resources when the path is not mapped.
 * SetVersionNs must be called before the check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using DragonBone;
using UnityEngine;
using MiniJSON;

public class DynamicResourceMG : MonoBehaviour
{
    /// <summary>
    /// Created lazily by Ins and kept across scene loads.
    /// </summary>
    static DynamicResourceMG _instance;

    int currentSubVersion;
    string currentBigVersion;

    public bool isConfirmWifiDownload;
    /// <summary>
    /// Big version and sub version the client ships with; SetVersionNs sets them and they serve as
    /// the PlayerPrefs defaults.
    /// </summary>
    string defaultBigVersion;
    int defaultSubVersion;
    /// <summary>
    /// Every version string from the remote list, oldest first; the last entry is treated as the
    /// latest.
    /// </summary>
    List<string> versionList;
    /// <summary>
    /// The client's version as big version plus sub version, for example "1.2" and 3 give "1.2.3";
    /// it is matched against versionList to find where patching starts.
    /// </summary>
    string cureentVersion;

    /// <summary>
    /// Maps a bundle name to the comma-separated names of the bundles it depends on; read from
    /// BundleDependency.unity3d.
    /// </summary>
    Dictionary<string, object> bundleDependencyDict = new Dictionary<string, object>();
    /// <summary>
    /// Maps an asset path to the name of the bundle that holds it; read from BundleContent.unity3d.
    /// </summary>
    Dictionary<string, object> bundleContentDict = new Dictionary<string, object>();

    /// <summary>
    /// Bundles opened so far, by name; LoadAssetBundle fills it and UnLoad and UnLoadAll empty it.
    /// </summary>
    Dictionary<string, AssetBundle> DicAssets = new Dictionary<string, AssetBundle> ();

    /// <summary>
    /// Set to true only after the version file was read and the chosen branch has finished.
    /// </summary>
    public bool DownLoadFinished;

    UpdatePanelScript updateScript;

    public static DynamicResourceMG Ins
    {
                // The first access builds the object and the update panel, so a scene object named
                // UI Root (2D) must already exist.
                get
		{
			if (_instance == null)
			{
				GameObject o = new GameObject ("DynamicResourceMG");
				DontDestroyOnLoad(o);
				_instance = o.AddComponent<DynamicResourceMG>();
                _instance.initUpdatePanel();
			}
			return _instance;
		}
    }

    public void initUpdatePanel()
    {
        // GameObject.Find gives null when no such object exists, so the 2D UI root has to be in
        // the scene before Ins is first used.
        GameObject go = GameObject.Find("UI Root (2D)").gameObject;
        GameObject sd_box = Resources.Load("ReservedResource/Prefab/Update/UpdatePanel") as GameObject;
        GameObject item = NGUITools.AddChild(go, sd_box, true);
        if (item != null)
        {
            updateScript = item.GetComponent<UpdatePanelScript>();
            updateScript.showInstruct(0);
        }
    }

    /// <summary>
    /// Base URL of the sub version being downloaded, set at the start of each UpdateSubVersion
    /// call.
    /// </summary>
    string Asseturl;

    public string getUpdateResourceUrl()
    {
        // Version.txt and the patch folder names are appended straight to this URL, so it must end
        // with a path separator.
        string url = PlatformMG.Ins.GetUpdataResourceUrl();
        return url;
    }

    /// <summary>
    /// Only the version values are kept; _platform is not used.
    /// </summary>
    public void SetVersionNs(string _platform, string Version, int subversion)
    {
        defaultBigVersion = Version;
        defaultSubVersion = subversion;
    }

    public IEnumerator CheckVersionNeedDownLoad()
    {
        string versionfileurl = getUpdateResourceUrl() + "Version.txt";

        DownLoadFinished = false;
        WWW wwwversion = new WWW(versionfileurl);
        yield return wwwversion;
        cureentVersion = string.Empty;
        updateScript.showInstruct(1);

        versionList = new List<string>();
        if (wwwversion.error == null)
        {
            //解析远端版本号
            List<object> dic = MiniJSON.Json.Deserialize(wwwversion.text) as List<object>;

            // Version.txt must hold a JSON array of version strings such as "1.2.0", listed from
            // oldest to newest.
            foreach (object o in dic)
            {
                versionList.Add(o.ToString());
            }
            int lenth = versionList.Count;
            // The list must not be empty, because its last entry is taken as the newest version.
            string LateliestVersion = versionList[lenth - 1];
            DebugEx.PDebug("LateliestVersion" + LateliestVersion);
            // The stored big version defaults to the shipped one, and writing it back makes the
            // key exist from now on.
            currentBigVersion = PlayerPrefs.GetString("Version", defaultBigVersion);
            PlayerPrefs.SetString("Version", currentBigVersion);

            // When the stored big version differs from the shipped one, every preference, every
            // .unity3d file and Database.bytes in the persistent folder are deleted, so the values
            // read below fall back to the shipped versions.
            if (currentBigVersion != defaultBigVersion)
            {
                PlayerPrefs.DeleteKey("Version");
                PlayerPrefs.DeleteKey("SubVersion");
                PlayerPrefs.DeleteAll();
                string[] files = Directory.GetFiles(Application.persistentDataPath, "*.unity3d");
                foreach (string name in files)
                {
                    File.Delete(name);
                    // Yields a frame after each deletion.
                    yield return null;
                }

                if (File.Exists(Application.persistentDataPath + "/Database.bytes"))
                {
                    File.Delete(Application.persistentDataPath + "/Database.bytes");
                    yield return null;
                }
            }

            //---当前客户端的版本号
            currentBigVersion = PlayerPrefs.GetString("Version", defaultBigVersion);
            // Read again after a possible wipe, so both values fall back to the shipped ones if it
            // happened.
            currentSubVersion = PlayerPrefs.GetInt("SubVersion", defaultSubVersion);

            cureentVersion = currentBigVersion + "." + currentSubVersion;
            DebugEx.PDebug("--currentVersion--------" + cureentVersion);

            string[] versionInfo = LateliestVersion.Split('.');

            string bigVs = versionInfo[0] + "." + versionInfo[1];
            // Major and minor are packed into one number for comparison, so "1.2.5" gives
            // 1,002,000. The latest version needs three dot-separated integers and the stored big
            // version needs two, or int.Parse throws.
            int _bigVs = int.Parse(versionInfo[0]) * 1000000 + int.Parse(versionInfo[1]) * 1000;
            string[] currentBigVersionInfo = currentBigVersion.Split('.');
            int currentBigVs = int.Parse(currentBigVersionInfo[0]) * 1000000 + int.Parse(currentBigVersionInfo[1]) * 1000;
            DebugEx.PDebug("parse Version.txt finished");
            DebugEx.PDebug("currentBigVs" + currentBigVs);
            DebugEx.PDebug("_bigVs" + _bigVs);
            // Four outcomes, checked in order: the client is newer than the server, or has the
            // same big version with an equal or higher sub version, and both of these finish with
            // nothing to download. Otherwise a different big version string only shows a notice,
            // and the same big version fetches the newer patches.
            if (currentBigVs > _bigVs)
            {
                updateScript.showInstruct(3);
                updateScript.UpdatePercent(1, 1, 2);
                DebugEx.PDebug("UpdatePercent Finish 1");
                yield return null;
            }
            else if (currentBigVs == _bigVs && currentSubVersion >= int.Parse(versionInfo[2]))
            {
                // Example: stored "1.2" with sub 5 against latest "1.2.5" lands here and downloads
                // nothing.
                updateScript.showInstruct(3);
                updateScript.UpdatePercent(1, 1, 2);
                DebugEx.PDebug("UpdatePercent Finish 2");
                yield return null;
            }
            else if (currentBigVersion != bigVs)
            {
                // A different big version is not patched here; only the notice is shown.
                updateScript.ShowNoticePrefab();
                DebugEx.PDebug("请下载最新版本客户端");
                StopCoroutine("CheckVersionNeedDownLoad");
                yield return null;
            }
            else
            {
                // Cleared so that the mobile data case waits for a fresh confirmation. Example:
                // stored "1.2" with sub 3 against latest "1.2.5" reaches this branch.
                isConfirmWifiDownload = false;
                //获取当前网络状态
				NetworkReachability _Reach = Application.internetReachability; 
				// With no network the check ends with the failure panel, mobile data asks the user
				// first, and a local network downloads at once.
				switch (_Reach) { 
				case NetworkReachability.NotReachable: 
					OnUpdateFailed ();
					yield break;
				case NetworkReachability.ReachableViaCarrierDataNetwork: 
					updateScript.ShowWifiNotificationPrefab (this);
					// Waits frame by frame until isConfirmWifiDownload is set to true from outside
					// this coroutine; nothing in this class sets it to true.
					while (!isConfirmWifiDownload) {
						yield return null;
					}

					//用户确认后在下载
					//查找从什么版本开始下载更新
				int index = 0;
                // If the current version is not in the list, index stays 0 and patching starts
                // from the second entry.
                for (int i = 0; i < versionList.Count; i++)
                {
                    if (cureentVersion == versionList[i])
                    {
                        index = i;
                        break;
                    }
                }
                DebugEx.PDebug("Need DownLoad");
					//index 对应客户端当前版本
				int listIndex = index + 1;
				// The last dot-separated number of each later entry is its sub version, and each
				// UpdateSubVersion is awaited, so the patches run one after another. Example: list
				// ["1.2.0", "1.2.1", "1.2.2"] with current "1.2.0" fetches 1 and then 2.
				while(listIndex<versionList.Count)
				{
					string[] ss = versionList[listIndex].Split('.');
					int length = ss.Length;
					int subVerson = int.Parse(ss[length-1]);
					yield return StartCoroutine("UpdateSubVersion", subVerson);
					listIndex++;
				}
					break; 
				case NetworkReachability.ReachableViaLocalAreaNetwork: 
					//查找从什么版本开始下载更新
					int index1 = 0;
					// Same search and patch loop as the mobile data case, without asking the user
					// first.
					for (int i = 0; i < versionList.Count; i++)
					{
						if (cureentVersion == versionList[i])
						{
							index1 = i;
							break;
						}
					}
                    DebugEx.PDebug("Need DownLoad");
					//index 对应客户端当前版本
					 int listIndex1 = index1 + 1;
					while(listIndex1<versionList.Count)
					{
						string[] ss = versionList[listIndex1].Split('.');
						int length = ss.Length;
						int subVerson = int.Parse(ss[length-1]);
						yield return StartCoroutine("UpdateSubVersion", subVerson);
						listIndex1++;
					}
					break; 
				} 




            }
            updateScript.HideProgressNode();
            updateScript.showInstruct(5);
            DebugEx.PDebug("DownLoad------------------Finished");
            DownLoadFinished = true;
            wwwversion.Dispose();
            wwwversion = null;
        }
        else
        {
            // 异常
            DebugEx.Error("version file download error: " + wwwversion.error + " url: " + versionfileurl);
            DebugEx.PDebug("Start------------------test");
            DebugEx.PDebug("Connect Srv Test: update.example");
            // Opens and closes a plain connection to two hosts on port 80, logging before each, as
            // a connectivity check after the failed version download.
            BelbeNex.BaseNet net = new BelbeNex.BaseNet();
            net.Init();
            net.Connect("update.example", 80);
            net.Close();
            
            BelbeNex.BaseNet net1 = new BelbeNex.BaseNet();
            net1.Init();
            DebugEx.PDebug("Connect Srv Test: 203.0.113.10");
            net1.Connect("203.0.113.10", 80);
            net1.Close();
            DebugEx.PDebug("End------------------test");
            
            updateScript.ShowUpdateFailedPrefab();
            wwwversion.Dispose();
            wwwversion = null;
            StopCoroutine("CheckVersionNeedDownLoad");
          }

            // Runs after either branch. Each map file is read as JSON text into its dictionary,
            // and when a file is missing the matching map keeps its current contents.
            if(File.Exists(Application.persistentDataPath+"/BundleDependency.unity3d"))
            {
                string readStr = File.ReadAllText(Application.persistentDataPath+"/BundleDependency.unity3d");
                bundleDependencyDict = MiniJSON.Json.Deserialize(readStr) as Dictionary<string,object>;
            }else {
                DebugEx.Error("BundleDependency.unity3d not fount!!");
            }

            if(File.Exists(Application.persistentDataPath+"/BundleContent.unity3d"))
            {
                string readStr = File.ReadAllText(Application.persistentDataPath+"/BundleContent.unity3d");
                bundleContentDict = MiniJSON.Json.Deserialize(readStr) as Dictionary<string,object>;
            }else {
                DebugEx.Error("BundleContent.unity3d not fount!!");
            }
        // Yielding a plain value waits one frame before the last log line.
        yield return 1;
        DebugEx.PDebug("WaitForSeconds 1.0f");
    }
	//当获取资源列表失败时，提示用户
	public void OnUpdateFailed()
	{
		// Shows the failure panel; UpdateSubVersion also calls this when a bundle list cannot be
		// read.
		updateScript.ShowUpdateFailedPrefab ();
		StopCoroutine ("CheckVersionNeedDownLoad");
	}
    /// <summary>
    /// Downloads one sub version. The folder named big.sub holds NewAssetBundleInfo.txt, a JSON
    /// array of "name#size" entries, and one name.unity3d file per entry. Each bundle is written
    /// into the persistent folder and its version is saved under its name in PlayerPrefs, so a
    /// rerun skips bundles already fetched for this sub version.
    /// </summary>
    IEnumerator UpdateSubVersion(int version)
    {
        Asseturl = getUpdateResourceUrl() + currentBigVersion + "." + version + "/";
        DebugEx.PDebug("UpdateSubVersion url " + Asseturl);
        WWW wwwList = new WWW(Asseturl + "NewAssetBundleInfo.txt");
        yield return wwwList;
        // A download error and text that is not a JSON array both give null, which ends this sub
        // version with the failure panel.
        List<object> updateList = wwwList.error == null ? MiniJSON.Json.Deserialize(wwwList.text) as List<object> : null;
        if (updateList == null)
        {
            DebugEx.Error("bundle list download error: " + wwwList.error + " url: " + Asseturl);
            updateScript.showInstruct(4);
            OnUpdateFailed();
            yield break;
        }

        // The total of all sizes is shown as the download size; each entry needs an integer after
        // '#', or int.Parse throws.
        int fileSize = 0;
        for (int j = 0; j < updateList.Count; j++)
        {
            string Updatecontent = updateList[j].ToString();
            string[] str = Updatecontent.Split('#');
            fileSize += int.Parse(str[1]);
        }

        for (int i = 0; i < updateList.Count; i++)
        {
            string Updatecontent = updateList[i].ToString();
            string[] str = Updatecontent.Split('#');
            string bundleName = str[0];

            // The key holds the last version stored for that bundle, and only a match with this
            // one skips it, so a bundle listed again in a later sub version is fetched again.
            if (PlayerPrefs.HasKey(bundleName) && PlayerPrefs.GetString(bundleName) == currentBigVersion + "." + version)
            {
                Debug.Log("bundle name: " + bundleName + " version: " + currentBigVersion + "." + version + " already downloaded!");
                continue;
            }
            else
            {
                string filename = Application.persistentDataPath + "/" + bundleName + ".unity3d";
                // Rejects names that would resolve outside the persistent folder, such as ones
                // containing "../".
                if (!IsInsideFolder(Application.persistentDataPath, filename))
                {
                    DebugEx.Error("bundle name not allowed: " + bundleName);
                    updateScript.showInstruct(4);
                    StopCoroutine("UpdateSubVersion");
                    updateScript.ShowUpdateFailedPrefab();
                    yield return null;
                    continue;
                }

                var www = new WWW(Asseturl + bundleName + ".unity3d");
                // Polls each frame so the panel can show progress, with i as the index of the
                // current bundle out of updateList.Count.
                while (www.isDone != true)
                {
                    updateScript.showInstruct(2);
                    updateScript.Updateversion(currentBigVersion + "." + version);
                    updateScript.UpdateProcess(fileSize);
                    updateScript.UpdatePercent(www.progress, i, updateList.Count);
                    yield return null;
                }

                updateScript.UpdatePercent(www.progress, i, updateList.Count);


                if (www.error == null)
                {
                    bool unzipSuccess = true;
                    try
                    {
                        // Writes the downloaded bytes to the target file through
                        // ZlibCompression.DecompressFromMemoryToFile, and any exception marks the
                        // bundle as failed.
                        ZlibCompression.DecompressFromMemoryToFile(www.bytes, filename);
                    }
                    catch (Exception ex)
                    {
                        unzipSuccess = false;
                        DebugEx.Error("Unzip bundle error: " + ex.Message.ToString() + " bundle name: " + bundleName);
                    }

                    // The version is recorded only after a successful write, so a failed bundle is
                    // fetched again on a later run.
                    if (unzipSuccess)
                    {
                        DebugEx.PDebug("UpdateSubVersion is Done" + currentBigVersion + "." + version + bundleName);
                        PlayerPrefs.SetString(bundleName, currentBigVersion + "." + version);
                    }
                    else
                    {
                        updateScript.showInstruct(4);
                        StopCoroutine("UpdateSubVersion");
                        updateScript.ShowUpdateFailedPrefab();
                        yield return null;
                    }
                }
                else
                {
                    // 异常
                    DebugEx.Error("bundle download error: " + www.error + " bundle name: " + bundleName);
                    updateScript.showInstruct(4);
                    StopCoroutine("UpdateSubVersion");
                    updateScript.ShowUpdateFailedPrefab();
                    yield return null;
                }
                www = null; // 回收内存

                // The WWW reference is dropped and a collection forced after each bundle, so the
                // downloaded bytes can be reclaimed before the next download.
                System.GC.Collect();
            }
        }
        // Saved as the client's sub version once every entry of this list has been handled.
        currentSubVersion = version;
        PlayerPrefs.SetInt("SubVersion", currentSubVersion);
    }

    /// <summary>
    /// Both paths are made absolute, and the base gets exactly one trailing separator, so a sibling
    /// such as "/data/files2" does not match the base "/data/files". The prefix check is ordinal
    /// and therefore case-sensitive.
    /// </summary>
    private static bool IsInsideFolder(string baseFolder, string path)
    {
        string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string fullPath = Path.GetFullPath(path);
        return fullPath.StartsWith(basePath, StringComparison.Ordinal);
    }
   
    /// <summary>
    /// Opens a bundle and everything it depends on, skipping any already in DicAssets. The bundle
    /// name is the first item of value, read through EventData.First. Dependencies are opened from
    /// the end of the list back to the start, so the deeper ones, collected later, open first.
    /// </summary>
    void LoadAssetBundle(object value)
    {
        string BundleName = (string)EventData.First(value);
        List<string> DependencyBundleNames = new List<string> ();
        
        //解析依赖关系去加载这个从List的后面的开始加载
        parseDependencyBundle (BundleName, DependencyBundleNames);
        //Dependency Bundle 一定要加载
        
        for (int i=DependencyBundleNames.Count-1; i>=0; i--)
        {
            if (!DicAssets.ContainsKey (DependencyBundleNames[i])) {

                var bundle = AssetBundle.CreateFromFile (Application.persistentDataPath + "/" + DependencyBundleNames [i] + ".unity3d");
                DicAssets [DependencyBundleNames[i]] = bundle;
            }
        }
        
        // The requested bundle opens last, after its dependencies.
        if (!DicAssets.ContainsKey (BundleName)) {
            var bundle = AssetBundle.CreateFromFile (Application.persistentDataPath + "/" + BundleName + ".unity3d");
            DicAssets [BundleName] = bundle;
        }
    }

    /// <summary>
    /// Collects into DependencyBundles every bundle reachable from AssetBundleName through
    /// bundleDependencyDict. Direct dependencies are added before recursing into each, and a name
    /// with no entry adds itself. Example: A maps to "B,C" and B to "D", so the list becomes [B, C,
    /// D], which LoadAssetBundle opens as D, C, B and then A. Empty names from stray commas are
    /// skipped, and the Contains check keeps each name once.
    /// </summary>
    void parseDependencyBundle(string AssetBundleName, List<string> DependencyBundles)
    {
        if(bundleDependencyDict.ContainsKey(AssetBundleName))
        {
            string dependencyStr = bundleDependencyDict[AssetBundleName].ToString();
            string[] dependencyArr = dependencyStr.Split(',');
            foreach(string DependencyBundleName in dependencyArr)
            {
                if (DependencyBundleName == string.Empty)
                    continue;
                if (!DependencyBundles.Contains(DependencyBundleName))
                {
                    DependencyBundles.Add(DependencyBundleName);
                }
            }
            foreach(string DependencyBundleName in dependencyArr)
            {
                if (DependencyBundleName == string.Empty)
                    continue;
                parseDependencyBundle(DependencyBundleName, DependencyBundles);
            }
        }
        else
        {
            if(!DependencyBundles.Contains(AssetBundleName))
            {
                DependencyBundles.Add(AssetBundleName);
            }
        }
    }
    
    /// <summary>
    /// Returns the object at path from its bundle when bundleContentDict maps the path, otherwise
    /// loads it from Resources. The bundle name goes to LoadAssetBundle wrapped in an EventData
    /// together with the stored sub version.
    /// </summary>
    public UnityEngine.Object WWWLoadAssetbundlePrefab(string path)
    {
        int nVersion = PlayerPrefs.GetInt("SubVersion"); 
        
        if (bundleContentDict.ContainsKey(path))
        {
            string BundleName = bundleContentDict[path].ToString();
            EventData eventData = new EventData(BundleName, nVersion);
            LoadAssetBundle(eventData);

            if(DicAssets.ContainsKey(BundleName))
            {
                 // Loaded as GameObject; the as-cast gives null when the asset at that path is of
                 // another type.
                 return DicAssets[BundleName].Load(path,typeof(GameObject))as GameObject;
            }
            else
            {
                DebugEx.Error("WWWLoadAssetbundlePrefab error:" + BundleName + "has not DownLoad");
            }
        }

        return Resources.Load(path);
    }

    /// <summary>
    /// Same lookup as the GameObject overload, with the caller's asset type used for both the
    /// bundle load and the Resources fallback.
    /// </summary>
    public UnityEngine.Object WWWLoadAssetbundlePrefab(string path,Type systemTypeInstance)
    {
        int nVersion = PlayerPrefs.GetInt("SubVersion");
        
        if (bundleContentDict.ContainsKey(path))
        {
            string BundleName = bundleContentDict[path].ToString();
            EventData eventData = new EventData(BundleName, nVersion);
            LoadAssetBundle(eventData);
            
            if(DicAssets.ContainsKey(BundleName))
            {
                return DicAssets[BundleName].Load(path,systemTypeInstance);
            }else
            {
                DebugEx.Error("WWWLoadAssetbundlePrefab error:" + BundleName + "has not DownLoad---Type:"+systemTypeInstance);
            }
        }

        return Resources.Load(path, systemTypeInstance);
    }

    /// <summary>
    /// An atlas is stored as two assets, path/texture and path/SpriteInfo. Null is returned unless
    /// the content map lists both, and there is no Resources fallback here.
    /// </summary>
    public UnityEngine.Sprite[] WWWLoadSprites(string path)
    {
        int nVersion = PlayerPrefs.GetInt("SubVersion");

        string texturePath = path + "/texture";
        string spriteInfoPath = path + "/SpriteInfo";

        Texture2D texture = null; 
        TextAsset spriteInfo = null;
        
        if (bundleContentDict.ContainsKey(texturePath))
        {
            string BundleName = bundleContentDict[texturePath].ToString();
            EventData eventData = new EventData(BundleName, nVersion);
            LoadAssetBundle(eventData);
            
            if(DicAssets.ContainsKey(BundleName))
            {
                texture = DicAssets[BundleName].Load(texturePath,typeof(Texture2D))as Texture2D;
            }
        }
        else
        {
            return null;
        }

        if (bundleContentDict.ContainsKey(spriteInfoPath))
        {
            string BundleName = bundleContentDict[spriteInfoPath].ToString();
            EventData eventData = new EventData(BundleName, nVersion);
            LoadAssetBundle(eventData);
            
            if(DicAssets.ContainsKey(BundleName))
            {
                spriteInfo = DicAssets[BundleName].Load(spriteInfoPath, typeof(TextAsset)) as TextAsset;
            }
            return LoadSpritesFromTexture(texture, spriteInfo);
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Reads XML whose /TextureAtlas/SubTexture elements give x, y, width, height, px, py and name,
    /// and cuts one sprite per element in document order at one pixel per unit. px and py become
    /// the pivot for Sprite.Create, which Unity reads as a fraction of the rect.
    /// </summary>
    UnityEngine.Sprite[] LoadSpritesFromTexture(Texture2D texture, TextAsset spriteInfo)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(spriteInfo.text);

        XmlNodeList xmlSpriteInfoList = doc.SelectNodes("/TextureAtlas/SubTexture");

        Sprite[] spriteArray = new Sprite[xmlSpriteInfoList.Count];

        for(int i = 0; i < xmlSpriteInfoList.Count; ++i)
        {
            XmlElement xmlSpriteInfo = (XmlElement)xmlSpriteInfoList[i];
            
            Rect rect = new Rect(Util.readIntFromString(xmlSpriteInfo.GetAttribute("x")),
                                 Util.readIntFromString(xmlSpriteInfo.GetAttribute("y")),
                                 Util.readIntFromString(xmlSpriteInfo.GetAttribute("width")),
                                 Util.readIntFromString(xmlSpriteInfo.GetAttribute("height")));
            
            Vector2 pivot = new Vector2(Util.readFloatFromString(xmlSpriteInfo.GetAttribute("px")),
                                        Util.readFloatFromString(xmlSpriteInfo.GetAttribute("py")));
            
            Sprite sprite = Sprite.Create(texture, rect, pivot, 1);
            sprite.name = xmlSpriteInfo.GetAttribute("name");
            
            spriteArray[i] = sprite;
        }

        return spriteArray;
    }

    // 卸载单个的AssetBundle
    public void UnLoad(string AssetBundleName)
    {
        // Unload(false) frees the bundle but keeps assets already loaded from it; a name that is
        // not in DicAssets is ignored.
        if (DicAssets.ContainsKey (AssetBundleName))
        {
            DicAssets [AssetBundleName].Unload(false);
            DicAssets.Remove(AssetBundleName);
        }
    }
    
    // 卸载所有的AssetBundle
    public void UnLoadAll()
    {
        // Does the same as UnLoad for every open bundle, then clears the cache so later loads
        // reopen bundles from file.
        foreach (AssetBundle bundle in DicAssets.Values)
        {
            bundle.Unload(false);
        }
        DicAssets.Clear();
    }
}
