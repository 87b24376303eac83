/*
 * Answers localized-string requests for the Localization component on the same object by
 * registering a callback in Awake. The callback copies the ConfigMG singleton's table on first use
 * and picks the column matching the language code.
 */
using UnityEngine;
using System.Collections.Generic;

public class LocalizationConfigScript : MonoBehaviour {
	private Dictionary<string, LocalicationConfig> dic = null;
	// Use this for initialization

	void Awake() {
		Localization local = GetComponent< Localization >();
		local.delOnGetLocalizedString = OnGetLocalizedString;
	}
	
	public string OnGetLocalizedString( string language, string key ) {
		// An unknown key, an unrecognized language code or a missing table all return the key
		// itself.
		string res = key;
		if (Singleton<ConfigMG>.Ins.m_LocalicationTable != null) {
			// Filled once and then cached, so later changes to the table are not seen.
			if (dic == null)
				dic = Singleton<ConfigMG>.Ins.m_LocalicationTable.GetConfig();
			
			if (dic.ContainsKey(key)) {
				LocalicationConfig conf = dic[key];
				switch (language) {
				case "cn":
					res = conf.cn;
					break;
				case "en":
					res = conf.en;
					break;
				case "vn":
					res = conf.vn;
					break;
				case "sp":
					res = conf.sp;
					break;
				case "ru":
					res = conf.ru;
					break;
				}
			}
		}		
		return res;
	}

	void Start () {
	
	}

	private static Dictionary<string, int> hr;

	void Update () {
	}
}
