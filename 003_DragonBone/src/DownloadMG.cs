/*
 * A lazily created singleton component that owns a BackgroundDownloader and exposes the update
 * steps: the configuration database, asset bundles and per-level data. It builds the update URLs
 * from a fixed root, a test subfolder chosen by the "Srv" player preference, and a platform
 * folder. Progress is shown through the UpdatePanelScript found on an "UpdatePanel" object at
 * creation, and the downloader reports into it. Level updates run only on a local area network
 * connection, and getIsLevelDown treats any other connection as already done.
 */
using System;
using Net;
using UnityEngine;

using System.Net.NetworkInformation;
using System.Collections;
using System.Collections.Generic;

public class DownloadMG : MonoBehaviour
{
    private static DownloadMG _instance = null;
    public UpdatePanelScript updateScript;
    public float currentTime = 0;

    public static DownloadMG Ins
    {
        get
        {
            // First access creates a GameObject that survives scene loads, attaches this component
            // and runs init, so updateScript is looked up before any download starts.
            if (_instance == null)
            {
                GameObject newGameObject = new GameObject("Network Manager");
                UnityEngine.Object.DontDestroyOnLoad(newGameObject);
                _instance = newGameObject.AddComponent<DownloadMG>();
                _instance.init();
            }
            return _instance;
        }
    }

    // 链接超时时间
    public int connectTimeOut = 5;

    // 重试次数
    public int retryTimes = 5;

    private string _pubUrlRoot = "http://updates.example/tower/";
    private Net.BackgroundDownloader _downloader;

    public string getUpdateResourceUrl()
    {
        string url = _pubUrlRoot;

        // A missing "Srv" key counts as 1, so the test folder is used unless the preference holds
        // another value. For example, with the key unset on an Android device the result is root +
        // "Test/Android".
        if (PlayerPrefs.GetInt("Srv", 1) == 1)
        {
            url += "Test/";
        }

        switch (Application.platform)
        {
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.WindowsEditor:
            // The macOS editor and player and the Windows editor use the IOS folder; every other
            // platform, including Windows and Linux players, gets Android.
            case RuntimePlatform.IPhonePlayer: return url + "IOS";
            default: return url + "Android";
        }
    }

    public string getUpdateConfigUrl()
    {
        // For example, root + "Test/IOS/Config/"; the downloader appends file names such as
        // "Version".
        return getUpdateResourceUrl() + "/Config/";
    }

    public void init()
    {
        GameObject updateobj = GameObject.Find("UpdatePanel");
        // Without an UpdatePanel object in the scene, updateScript stays null.
        if (updateobj != null)
        {
            updateScript = updateobj.GetComponent<UpdatePanelScript>();
            updateScript.showInstruct(0);
        }
    }

    public bool isOnWifi()
    {
        NetworkReachability internetReachability = Application.internetReachability;
        // Only a local area network connection counts; carrier data is reported separately by
        // isOnCarrierData.
        if (internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            return true;
        return false;
    }

    public bool isOnCarrierData()
    {
        NetworkReachability internetReachability = Application.internetReachability;
        if (internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            return true;
        return false;
    }

    // update DB
    public void UpdateConfigDB()
    {
        // The downloader is created on first use by either this method or UpdateAssetBundles, and
        // then reused.
        if (_downloader == null)
        {
            _downloader = BackgroundDownloader.Initialize();
        }
        _downloader.StartUpdateConfigDB();
    }

    public bool getIsConfigDown()
    {
        // Requires the downloader to exist, so UpdateConfigDB or UpdateAssetBundles must have run
        // first. Returns true once the config coroutine has ended, whether or not it downloaded
        // anything.
        return _downloader.isConfigDown;
    }

    // update Level
    public void UpdateLevel(int levelid)
    {
        // Off a local area network the update is skipped entirely. It uses the existing
        // downloader, so one of the update methods above must have created it.
        if (isOnWifi())
        {
            _downloader.updateLevel(levelid);
        }
    }

    public IEnumerator UpdateAssetBundles()
    {
        if (_downloader == null)
        {
            _downloader = BackgroundDownloader.Initialize();
        }

        // One dictionary is reused for all four bundles. Each yield waits for the previous
        // UpdateAnimation run to end before the values are overwritten, and SubType selects the
        // progress slot.
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic["AssetBundleName"] = "Animation";
        dic["SubURL"] = "/Animation";
        dic["SubType"] = 1;
        yield return _downloader.StartCoroutine("UpdateAnimation", dic);

        dic["AssetBundleName"] = "SpriteSheet";
        dic["SubURL"] = "/SpriteSheet";
        dic["SubType"] = 2;
        yield return _downloader.StartCoroutine("UpdateAnimation", dic);

        dic["AssetBundleName"] = "Level";
        dic["SubURL"] = "/Level";
        dic["SubType"] = 3;
        yield return _downloader.StartCoroutine("UpdateAnimation", dic);

        dic["AssetBundleName"] = "LevelXML";
        dic["SubURL"] = "/LevelXML";
        dic["SubType"] = 4;
        yield return _downloader.StartCoroutine("UpdateAnimation", dic);
    }

    public bool getIsLevelDown()
    {
        // Reports done off a local area network because UpdateLevel never starts a download there.
        if (!isOnWifi())
            return true;
        return _downloader.isLevelUpdated;
    }
}
