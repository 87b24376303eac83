/*
 * Keeps a registry of asset bundles by bundle name that survives scene loads. Each bundle is
 * wrapped in an AssetBundleContent component holding its URL, cache version, bundle handle and
 * loaded flag. RegisterAssetbundle creates a wrapper the first time a name is seen and parents it
 * under the manager's GameObject. requireObject later finds that wrapper and loads a named asset
 * of a given type from its bundle. The manager itself is a lazily created singleton reached
 * through Ins.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class AssetBundleContent : MonoBehaviour
{
    public int version;
    public AssetBundle bundle;
    public bool isLoaded;
    public string asseturl;


    /// <summary>
    /// Builds a new GameObject on every call, named after the bundle and kept across scene loads,
    /// and returns the component added to it. Two calls with the same name give two separate
    /// objects.
    /// </summary>
    public static AssetBundleContent Create(string bundlename)
    {
        GameObject go = new GameObject("AssetBundleContent " + bundlename);
        DontDestroyOnLoad(go);
        return go.AddComponent<AssetBundleContent>();
    }

    public void StartCoolDown()
    {
    }


    public void load()
    {
        DebugEx.Warn("Load" + asseturl);
    }

    /// <summary>
    /// Coroutine that waits one frame, then downloads the bundle or reads it from the cache. It
    /// stores the bundle, sets isLoaded and loads every asset in it. The WWW is disposed when the
    /// using block ends, after the bundle has been taken from it.
    /// </summary>
    public IEnumerator _load()
    {
        yield return null;
        using (WWW www = WWW.LoadFromCacheOrDownload(asseturl, version))
        {
            yield return www;

            bundle = www.assetBundle;
            isLoaded = true;
            bundle.LoadAll();
        }
    }


    /// <summary>
    /// Unload(false) frees the bundle's data but leaves objects already loaded from it alive.
    /// Clearing bundle and isLoaded means the bundle has to be loaded again before requireObject
    /// can use it.
    /// </summary>
    public void unload()
    {
        DebugEx.Warn("UnLoad"+asseturl);
        isLoaded = false;
        bundle.Unload(false);
        bundle = null;
    }


}

public class AssetBundleMG : MonoBehaviour {
	
    private static AssetBundleMG _instance;
    /// <summary>
    /// Creates the manager on a persistent GameObject on first access; every later access returns
    /// that same instance.
    /// </summary>
    public static AssetBundleMG Ins
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("Assetbundle Manager");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<AssetBundleMG>();
            }
            return AssetBundleMG._instance;
        }
    }
    
    public bool isChecked = false;

    public Dictionary<string, AssetBundleContent> DicAssets = new Dictionary<string, AssetBundleContent>();

    List<_AssetInfo> listInfo = new List<_AssetInfo>();

    int toParseCount = 2;// the number of file need to parse version.txt and url.txt, now just support Version.txt and Url.txt
    
    public bool isOnWifi(){
        return DownloadMG.Ins.isOnWifi();
    }

    /// <summary>
    /// Records the request in listInfo, then starts _requireObject by name with the info as its
    /// argument. That coroutine waits one frame and then until Caching.ready is true.
    /// </summary>
    public void RequireObject(string assetName, OnRetrievedAssetBundle callback)
    {
        _AssetInfo info = new _AssetInfo();
        info.assetName = assetName;
        info.callback = callback;

        listInfo.Add(info);
        StartCoroutine("_requireObject", info);
    }

    IEnumerator _requireObject(object obj)
    {
        yield return null;
        while (!Caching.ready)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Picks the download root by platform: the macOS editor, macOS player and iPhone get the IOS
    /// path, and every other platform gets the Android path.
    /// </summary>
    string getUrl()
    {
        switch(Application.platform)
        {
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.IPhonePlayer:
            {
                return  "http://downloads.example/tower/IOS";
            }
                
            default :
            {
                return  "http://downloads.example/tower/Android";
			}
		}
    }

    
    public void init()
    {
        isChecked = false;

        StartCoroutine("getVersion", "SpriteSheet");
    }

    /// <summary>
    /// Requests &lt;root&gt;/&lt;sub&gt;/Version.txt and waits for the reply. For example, init
    /// passes "SpriteSheet", which gives &lt;root&gt;/SpriteSheet/Version.txt.
    /// </summary>
    IEnumerator getVersion(string sub)
    {
        string url = getUrl();
        WWW www = new WWW(url + "/" + sub + "/Version.txt");
        yield return www;
    }

    /// <summary>
    /// Counts toParseCount down from 2, so it reaches zero on the second call.
    /// </summary>
    private void FinishParsing()
    {
        toParseCount--;
        if (toParseCount <= 0)
        {
        }
    }

    /// <summary>
    /// Returns null for a bundle name that was never registered. Otherwise it calls load when the
    /// wrapper is not marked loaded, then loads AssetName as assetType from the wrapper's bundle.
    /// </summary>
    public object requireObject(string AssetBundleName,string AssetName,Type assetType)
    {
        AssetBundleContent acontent;
        if (DicAssets.ContainsKey(AssetBundleName))
        {
            acontent = DicAssets[AssetBundleName];
        }
        else
        {
            return null;
        }
        if (!acontent.isLoaded)
        {
            acontent.load();
        }
        object o = acontent.bundle.Load(AssetName, assetType);
        return o;
    }


    /// <summary>
    /// Only the first registration of a name stores url, version and bundle and marks the wrapper
    /// loaded. A repeated name leaves the existing wrapper unchanged.
    /// </summary>
    public void RegisterAssetbundle(string AssetBundleName,int version,string url,AssetBundle assbundle)
    {
        AssetBundleContent acontent;
        if (DicAssets.ContainsKey(AssetBundleName))
        {
            acontent = DicAssets[AssetBundleName];

        }
        else
        {
            acontent = AssetBundleContent.Create(AssetBundleName);
            acontent.transform.parent = transform;
            DicAssets.Add(AssetBundleName, acontent);

            acontent.asseturl = url;
            acontent.version = version;
            acontent.bundle = assbundle;  
            acontent.isLoaded = true;
        }
    }

    public void UnloadAssetbundle(string AssetBundleName)
    {

    }

    
    public IEnumerator PreloadAssetBundle(string AssetbundleName)
    {
        yield return null;
    } 
	
	class _AssetInfo
	{
		public string assetName;
		public OnRetrievedAssetBundle callback;
	}
}
