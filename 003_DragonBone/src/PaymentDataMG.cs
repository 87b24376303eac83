/*
 * Stores payment records as one JSON object in payment.txt under the persistent GameData folder,
 * keyed by order id, with values written as given and not encrypted. Start sets the folder path
 * and loads the file into m_payJson. DelDataByKey and savePayJsonFile reload that dictionary from
 * disk, edit it and rewrite the whole file. The static getValue and setValue read and write the
 * file directly and never touch m_payJson.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class PaymentDataMG : MonoBehaviour
{
    /// <summary>
    /// This is a cached copy of the file, and setValue calls leave it stale until Start,
    /// DelDataByKey or savePayJsonFile reloads it.
    /// </summary>
    private Dictionary<string, System.Object> m_payJson;

    private static string path = string.Empty;
    private static string fileName = "payment.txt";

    void Start()
    {
        if (!Directory.Exists(Application.persistentDataPath+"/GameData"))
        {
            Directory.CreateDirectory(Application.persistentDataPath+"/GameData");
        }
        // The static path is shared by every instance and by the static methods, and it stays
        // empty until some Start has run.
        path = Application.persistentDataPath + "/GameData";
        if (File.Exists(path+"/"+fileName))
        {
            m_payJson = getJsonFileStr();
        }
        else
        {
            m_payJson = new Dictionary<string, System.Object>();
        }
    }

    public void DelDataByKey(string orderId)
    {
        DebugEx.Info("DelDataByKey : Key is "+orderId);
        // Reloading first keeps any records written by setValue since Start when the file is
        // rewritten.
        m_payJson = getJsonFileStr();
        if(!m_payJson.ContainsKey(orderId))
            return;

        m_payJson.Remove(orderId);

        string _valueStr = string.Empty;
        // Removing the last record writes an empty file instead of "{}". LoadFile then returns an
        // empty string, and getJsonFileStr hands back a new empty dictionary.
        if (m_payJson.Count > 0)
        {
            _valueStr = MiniJSON.Json.Serialize(m_payJson);
        }
       
        createORwriteFile(path, fileName, _valueStr);
    }

    public static string getValue(string key)
    {
        string _jsonStr = LoadFile(path, fileName);
        if (_jsonStr == string.Empty)
        {
            return _jsonStr;
        }
        System.Object _value = string.Empty;
        Dictionary<string, System.Object> purshaseDic = MiniJSON.Json.Deserialize(_jsonStr) as Dictionary<string, System.Object>;
        if (!purshaseDic.ContainsKey(key))
        {
            return (string)_value;
        }
        purshaseDic.TryGetValue(key, out _value);
        // Records saved by savePayJsonFile are dictionaries rather than strings, so for those keys
        // this returns an empty string.
        string _valueStr = _value as string ?? string.Empty;
        return _valueStr;
    }

    public Dictionary<string, System.Object> payJson()
    {
        // The live cached dictionary is returned, so a caller's edits change m_payJson but not the
        // file.
        return m_payJson;
    }

    public Dictionary<string, System.Object> getJsonFileStr()
    {
        Dictionary<string, System.Object> returnDic = null;

        string _jsonStr = LoadFile(path, fileName);
        if (_jsonStr == string.Empty)
        {
            return new Dictionary<string, System.Object>();
        }
        returnDic = MiniJSON.Json.Deserialize(_jsonStr) as Dictionary<string, System.Object>;

        // Deserialize gives null when the text is not a JSON object, and that case also becomes an
        // empty dictionary.
        if (returnDic == null)
        {
            returnDic = new Dictionary<string, System.Object>();
        }

        return returnDic;
    }

    public static void setValue(string key, string value)
    {
        string _jsonStr = LoadFile(path, fileName);
        Dictionary<string, System.Object> purshaseDic = new Dictionary<string, System.Object>();
        if (_jsonStr != string.Empty)
        {
            purshaseDic = MiniJSON.Json.Deserialize(_jsonStr) as Dictionary<string, System.Object>;
        }
        purshaseDic[key] = value;
        string _resultJsonStr = MiniJSON.Json.Serialize(purshaseDic);
        createORwriteFile(path, fileName, _resultJsonStr); 
    }

    public void savePayJsonFile(string _key,Dictionary<string, System.Object> _value)
    {
        DebugEx.Info("savePayJsonFile : Key is "+_key);
        m_payJson = getJsonFileStr();
        if (m_payJson == null)
        {
            m_payJson = new Dictionary<string, System.Object>();
        }
        // Add throws if the order id is already stored, so each id can be saved only once until
        // DelDataByKey removes it.
        m_payJson.Add(_key, _value);

        string _valueStr = makeJson(m_payJson);
        createORwriteFile(path, fileName, _valueStr);
    }

    public string makeJson(Dictionary<string, System.Object> _value)
    {
        string returnValue = MiniJSON.Json.Serialize(_value);
        return returnValue;
    }

    private static void createORwriteFile(string path, string name, string info)
    {
        FileInfo fileInfo = new FileInfo(path + "/" + name);
        FileStream fileStream;
        if (!fileInfo.Exists)
        {
            fileStream = new FileStream(path + "/" + name, FileMode.Create, FileAccess.ReadWrite);
        }
        else
        {
            fileStream = new FileStream(path + "/" + name, FileMode.Truncate, FileAccess.ReadWrite);
        }
        StreamWriter sw = new StreamWriter(fileStream);
        sw.Write(info);
        sw.Close();
        sw.Dispose();
    }

    private static string LoadFile(string path, string name)
    {
        FileInfo fileInfo = new FileInfo(path + "/" + name);
        if (!fileInfo.Exists)
        {
            return string.Empty;
        }
        StreamReader sr = null;
        sr = File.OpenText(path + "/" + name);
        string _str = string.Empty;
        _str = sr.ReadToEnd();
        sr.Close();
        sr.Dispose();
        return _str;
    }
}
