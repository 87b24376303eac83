/*
 * Keeps a small key/value store for login data as one JSON object in user.txt under the persistent
 * GameData folder. Every value is passed through EnDecryption before it is written and after it is
 * read. Each static call loads and parses the whole file, changes the dictionary, and serialises
 * it back in full. The folder path is filled in only by Start, so an instance must have started
 * before the static methods are used.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class LoginDataMG : MonoBehaviour
{
    /// <summary>
    /// This stays empty until Start runs, and until then the file resolves to "/user.txt".
    /// </summary>
    private static string path = string.Empty;
    private static string fileName = "user.txt";

    void Start()
    {
        if (!Directory.Exists(Application.persistentDataPath+"/GameData"))
        {
            Directory.CreateDirectory(Application.persistentDataPath+"/GameData");
        }
        // The path is assigned only after the folder is known to exist, so later file opens under
        // it do not hit a missing directory.
        path = Application.persistentDataPath + "/GameData";
    }

    public static string getValue(string key)
    {

        string _jsonStr = LoadFile(path, fileName);
        // A missing or empty file returns an empty string here, and a missing key also returns an
        // empty string below.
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
        string _valueStr = (string)_value;
        // The stored value is ciphertext, and the plain value comes from
        // EnDecryption.DecryptDESString with the shared key.
        _valueStr = EnDecryption.DecryptDESString((string)_value, EnDecryption.EncryptKey);
        return _valueStr;
    }

    public static void setValue(string key, string value)
    {
        string _jsonStr = LoadFile(path, fileName);
        Dictionary<string, System.Object> purshaseDic = new Dictionary<string, System.Object>();

        if (_jsonStr != string.Empty)
        {
            purshaseDic = MiniJSON.Json.Deserialize(_jsonStr) as Dictionary<string, System.Object>;
        }
        // The indexer replaces any earlier value for the key, whereas addValue keeps the old one.
        purshaseDic[key] = EnDecryption.EncryptDESString(value, EnDecryption.EncryptKey);
        string _resultJsonStr = MiniJSON.Json.Serialize(purshaseDic);
        createORwriteFile(path, fileName, _resultJsonStr);

    }

    public static void addValue(string key, string value)
    {
        string _jsonStr = LoadFile(path, fileName);;
        Dictionary<string, System.Object> purshaseDic = new Dictionary<string, System.Object>();

        if (_jsonStr != string.Empty)
        {
            purshaseDic = MiniJSON.Json.Deserialize(_jsonStr) as Dictionary<string, System.Object>;
        }

        // If the key already exists, its old value stays, and the file is still rewritten with
        // unchanged content.
        if (!purshaseDic.ContainsKey(key))
        {
            purshaseDic.Add(key, EnDecryption.EncryptDESString(value, EnDecryption.EncryptKey));
        }

        string _resultJsonStr = MiniJSON.Json.Serialize(purshaseDic);
        createORwriteFile(path, fileName, _resultJsonStr);

    }

    private static void createORwriteFile(string path, string name, string info)
    {
        FileInfo fileInfo = new FileInfo(path + "/" + name);
        FileStream fileStream;
        // A new file is opened with Create and an existing one with Truncate, so afterwards the
        // file holds only info.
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
        // Closing the writer also closes the FileStream beneath it.
        sw.Close();
        sw.Dispose();
    }

    private static string LoadFile(string path, string name)
    {
        FileInfo fileInfo = new FileInfo(path + "/" + name);
        // A missing file and an empty file both give an empty string, which callers treat as no
        // stored data.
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
