/*
 * Loads JSON config files from Resources on first use and caches one parsed dictionary per
 * JsonConfigFile value. Lookups expect each top-level key to map to an object of named columns.
 * The string lookup logs and returns null on any miss, and the int lookup builds on it.
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;


public class JsonConfigReader: Singleton<JsonConfigReader>
{
	public enum JsonConfigFile
	{
		ReCharge,
		ReChargeFirst,
		Count,
	}

	/// <summary>
	/// Needs one Resources path per enum value, in enum order; Count only sizes the cache.
	/// </summary>
	private string[] JsonConfigFilePath = new string[]{
		"ReCharge",
		"ReChargeFirst",
	};
	
	private Dictionary<string, object>[] JsonConfigDict = new Dictionary<string, object>[(int)JsonConfigFile.Count];

	public Dictionary<string, object> GetConfigDict(JsonConfigFile jsonFile)
	{
		// A failed load leaves the slot null, so the next call tries loading again.
		if (JsonConfigDict[(int)jsonFile] == null)
		{
			TextAsset Json = Resources.Load (JsonConfigFilePath [(int)jsonFile], typeof(TextAsset)) as TextAsset;
			if (Json == null)
			{
				DebugEx.Error ("Json Config file not find: " + JsonConfigFilePath[(int)jsonFile]);
				return null;
			}
			JsonConfigDict[(int)jsonFile] = MiniJSON.Json.Deserialize (Json.text) as Dictionary<string, object>;
		}

		return JsonConfigDict[(int)jsonFile];
	}
	public string GetConfigStringValue(JsonConfigFile jsonFile, string key, string colmName)
	{
		JsonConfigDict[(int)jsonFile] = GetConfigDict(jsonFile);
		if (JsonConfigDict[(int)jsonFile] == null)
		{
			return null;
		}
		
		if (!JsonConfigDict[(int)jsonFile].ContainsKey(key))
		{
			DebugEx.Error ("Json Config: " + JsonConfigFilePath[(int)jsonFile] + " key does not exist: " + key);
			return null;
		}
		
		// Each entry is expected to be a JSON object mapping column names to values.
		Dictionary<string, object> dict = JsonConfigDict[(int)jsonFile][key] as Dictionary<string, object>;
		
		if (!dict.ContainsKey (colmName))
		{
			DebugEx.Error ("Json Config: " + JsonConfigFilePath[(int)jsonFile] + " column does not exist for key: " + key + " column name: " + colmName);
			return null;
		}
		
		return dict [colmName].ToString ();
	}

	public int GetConfigIntValue(JsonConfigFile jsonFile, string key, string colmName)
	{
		string strValue = GetConfigStringValue(jsonFile, key, colmName);
		int ret = 0;
		if (strValue == null)
		{
			return ret;
		}
		
		// TryParse sets ret to 0 on failure, so e.g. "1.5" logs an error and returns 0, as a
		// missing value does.
		if (!int.TryParse (strValue, out ret))
		{
			DebugEx.Error ("Json Config: " + JsonConfigFilePath[(int)jsonFile] + " column can not convert to int for key: " + key + " column name: " + colmName);
		}
		
		return ret;
	}

}
