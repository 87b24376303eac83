/*
 * Serves as a base platform adapter whose virtual calls do nothing and return null or 0, so
 * subclasses override only what their platform supports. Its concrete helpers read a text resource
 * named platformStr, split on '|', and parse '&'-separated key=value replies.
 */
using UnityEngine;
using System.Collections.Generic;


public class PlatformBaseInterface : MonoBehaviour 
{
	public bool isAutoLogin  = true;
	public string platformString =string.Empty;
	public string updataResourceUrl =string.Empty;

	public virtual  PlatformBaseInterface InitializeDummy()
	{
		// The dummy lives on its own GameObject kept across scene loads and uses this base class,
		// so every platform call on it does nothing.
		GameObject s_platform = new GameObject("PlatformDummy");
		DontDestroyOnLoad(s_platform);
		return s_platform.AddComponent<PlatformBaseInterface>();
	}

	public virtual PlateformResult InitializePlatform () 
	{
		return null;
	}

	public virtual PlateformResult LoginToPlatform()
	{
		return null;
	}

	public virtual PlateformResult CenterToPlatform()
	{
		return null;
	}

	public virtual PlateformResult Logout () 
	{
		return null;
	}

	public virtual PlateformResult EnterPause()
	{
		return null;
	}

	public virtual PlateformResult GetUserInfo () 
	{
		return null;
	}

	public virtual PlateformResult GetSkuDetail(List<string> _idList)	// util use when begin the game for confirm the sku can be buy or not
	{
		return null;
	}
	
	public virtual PlateformResult PurchaseAsyn (object data) 
	{
		return null;
	}

	public virtual int LoginState () 
	{
		return 0;
	}


	public virtual void ShowToolBar () 
	{
	}

	public virtual GameObject ShowThirdPlatTool()
	{
		return null;
	}

	public virtual void CommitGameInfoToPlatform()
	{
	}
	
	public virtual void HideToolBar () 
	{
	}
	
	public virtual void AppliconQuit()
	{
		// If a quit panel is already open under its clone name, a second one is not opened.
		if(GameObject.Find("GameQuitPanel(Clone)") != null)
			return;

		GameObject _GameQuittPanel = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.GameQuitPanel, UIEffectType.PopOut);
		_GameQuittPanel.transform.localPosition = new Vector3(0.0f,0.0f,-2800);
	}

	public virtual string getThePlatformSpecialStr()
	{
		return null;
	}

	public virtual string getPlatformStr()
	{
		string _platformStr = string.Empty;
		// A non-empty platformString, whether set on the component or cached below, skips the
		// resource. For resource text "abc|def|ghi", field 0 gives "abc".
		if (platformString != string.Empty)
		{
			_platformStr = platformString;
		}
		else if (Resources.Load("platformStr")!=null)
		{
			_platformStr = Resources.Load("platformStr").ToString();
			string[] _platformStrArry = _platformStr.Split('|');
			_platformStr = platformString = _platformStrArry[0];
		}
		else
		{
			// Without the resource, the cached value stays empty, so the next call tries to load
			// the resource again.
			platformString = _platformStr;
		}
		return _platformStr;
	}

	public virtual string GetUpdataResourceUrl()
	{
		string _urlStr = "http://resources.example/it/GameResource/";
		if (updataResourceUrl != string.Empty)
		{
			_urlStr = updataResourceUrl;
		}
		else if (Resources.Load("platformStr")!=null)
		{
			_urlStr = Resources.Load("platformStr").ToString();
			string[] _urlStrArry = _urlStr.Split('|');
			// Field 1 of the same text, "def" in the example. A resource with no '|' caches and
			// returns an empty string instead of the default address.
			_urlStr = updataResourceUrl = _urlStrArry.Length > 1 ? _urlStrArry[1] : string.Empty;
		}
		else
		{
			updataResourceUrl = _urlStr;
		}
		return _urlStr;
	}

	/// <summary>
	/// 之取得客户端新版本地址的文件，其他什么也不干，地址每次都可以读取
	/// </summary>
	/// <returns>The new version URL.</returns>
	public virtual string GetNewVersionUrl()
	{
		string _urlStr = string.Empty;
		if (Resources.Load("platformStr")!=null)
		{
			_urlStr = Resources.Load("platformStr").ToString();
			string[] _urlStrArry = _urlStr.Split('|');
			// Field 2 is re-read on every call and never cached, and it is empty when the text has
			// fewer than three fields.
			_urlStr = _urlStrArry.Length > 2 ? _urlStrArry[2] : string.Empty;
		}
		return _urlStr;
	}

	public virtual Dictionary<string,string> ParseReturneParams(string msg)
	{
		Dictionary<string,string> _dic=new Dictionary<string, string>();
		string[] _strArry = msg.Split('&');
		foreach(var k in _strArry)
		{
			// Splitting with a limit of 2 keeps any later '=' in the value, so "a=1&b=x=y" gives
			// a→"1" and b→"x=y". A pair without '=' maps to an empty value.
			string[] _kStr = k.Split(new char[] { '=' }, 2);
			string _key = _kStr[0];
			string _value = _kStr.Length > 1 ? _kStr[1] : string.Empty;
			// Add throws on a repeated key, so each key may appear only once in msg.
			_dic.Add(_key,_value);
		}
		return _dic;
	}

    public virtual AndroidJavaObject mainActivity()
    {
        return null;
    }

}
