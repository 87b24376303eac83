/*
 * Manages two SQLite databases held in memory: a config database and a user database that is
 * written back to disk after each statement. initialize copies the packaged files from
 * StreamingAssets into persistent storage when they are missing, then opens the config database.
 * Every public query method first calls checkDBOpenStatus, which opens the requested database when
 * needed. Opening reads its file, decrypts it with EnDecryption, decompresses it with
 * ZlibCompression and passes the result to SQLiteDB.OpenStream. Statements are built by
 * DBQueryCunstructor and run through SQLiteQuery. Saving the user database reverses the load:
 * compress, encrypt, write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class DataBaseMG : Singleton<DataBaseMG> {

    /// <summary>
    /// _db is the config database and _userDb the user database. null means not open;
    /// checkDBOpenStatus opens them and closeSqlConnection closes them.
    /// </summary>
    private SQLiteDB _db;
    private SQLiteDB _userDb;

    /// <summary>
    /// A bundle that may carry the config database as a TextAsset. checkDBOpenStatus unloads it as
    /// soon as the bytes are read.
    /// </summary>
    private UnityEngine.AssetBundle databundle = null;
    /// <summary>
    /// These names start with "/" because they are appended straight onto directory paths.
    /// </summary>
    private string _dbName = "/Database.bytes";
    private string _userDBName = "/UserDB.db";
    private string _dbAssetbundleName = "/AssetbunleDatabase.unity3d";

    /// <summary>
    /// Creates the GameData folder before the copy steps write into it. It copies both databases
    /// but opens only the config one; the user database opens on first use.
    /// </summary>
    public void initialize()
    {
        if (!Directory.Exists(Application.persistentDataPath + "/GameData"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/GameData");
        }
        initializeConfigDB();
        initializeUserDB();
        checkDBOpenStatus(DatabaseType.ConfigDB);
    }

    /// <summary>
    /// Copies the packaged user database only when no copy exists in GameData, so saved user data
    /// is never replaced here. Reading through WWW also works where StreamingAssets is not a plain
    /// folder, such as inside an Android APK. The loop spins on isDone, blocking the calling thread
    /// until the read ends.
    /// </summary>
    public void initializeUserDB()
    {
        if (File.Exists(Application.persistentDataPath + "/GameData" + _userDBName))
        {
            return;
        }

        byte[] pByte = null;
        string strDataPath = Application.streamingAssetsPath + "/Database" + _userDBName;
        Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!user database path = " + strDataPath);
        WWW www = new WWW(strDataPath);
        while (!www.isDone) { }
        pByte = www.bytes;

        
        // An empty result is logged together with the WWW error. The array is still not null, so
        // the write below goes ahead.
        if (pByte.Length == 0)
        {
            Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! bytes = null "+www.error);
        }
        
        if (pByte != null)
        {
            try
            {
                string strDataAssetBundlePath = Application.persistentDataPath + "/GameData" + _userDBName;
                // FileMode.Create replaces any file already at that path.
                using (var sw = new FileStream(strDataAssetBundlePath, FileMode.Create, FileAccess.Write))
                {
                    sw.Write(pByte, 0, pByte.Length);
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.ToString());
            }
        }
    }

    /// <summary>
    /// Builds the path directly under persistentDataPath, without the /GameData folder.
    /// </summary>
    public string getTargetPathOfConfigDB()
    {
        return Application.persistentDataPath + _dbName;
    }


    /// <summary>
    /// Does the same copy as initializeUserDB, but for Database.bytes. It is skipped when the
    /// bundle file exists in persistentDataPath, because checkDBOpenStatus then reads the config
    /// database from that bundle.
    /// </summary>
    public void initializeConfigDB()
    {
        byte[] pByte = null;
        if (File.Exists(Application.persistentDataPath + _dbAssetbundleName))
        {
            return;
        }
        string strDataPath = Application.streamingAssetsPath + "/Database" + _dbName;
        Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!database path = " + strDataPath);
        WWW www = new WWW(strDataPath);
        while (!www.isDone) { }
        pByte = www.bytes;
        if (pByte.Length == 0)
        {
            Debug.Log("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! bytes = null " + www.error);
        }
        if (pByte != null)
        {
            try
            {
                string strDataAssetBundlePath = Application.persistentDataPath + "/GameData" + _dbName;
                using (var sw = new FileStream(strDataAssetBundlePath, FileMode.Create, FileAccess.Write))
                {
                    sw.Write(pByte, 0, pByte.Length);
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.ToString());
            }
        }
    }

    // for download
    private IEnumerator Download(WWW www)
    {
        yield return www;
    }

    /// <summary>
    /// Clearing the field makes the next query reopen the database from its file through
    /// checkDBOpenStatus. A type that is already closed is left alone.
    /// </summary>
    public void closeSqlConnection(DatabaseType dbType)
    {
        if (dbType == DatabaseType.ConfigDB && _db != null)
        {
            _db.Close();
            _db = null;
        }
        else if (dbType == DatabaseType.UserDB && _userDb != null)
        {
            _userDb.Close();
            _userDb = null;
        }

    }

    /// <summary>
    /// Returns at once when the requested database is already open. For the config database it
    /// prefers the TextAsset inside the bundle file and falls back to the GameData file. In both
    /// cases the bytes are decrypted, decompressed and opened as the in-memory stream named
    /// ConfigDB.
    /// </summary>
    private void checkDBOpenStatus(DatabaseType dbType)
    {
        if (dbType == DatabaseType.ConfigDB && _db == null)
        {
            _db = new SQLiteDB();
            byte[] pByte;
            string strDataPath = Application.persistentDataPath + "/GameData" + _dbName;
            if (File.Exists(Application.persistentDataPath + _dbAssetbundleName))
            {
                // A bundle left from an earlier open is unloaded first, because Unity will not
                // load the same bundle twice at the same time.
                if (databundle != null)
                {
                    databundle.Unload(true);
                    databundle = null;
                }
                databundle = UnityEngine.AssetBundle.CreateFromFile(Application.persistentDataPath + _dbAssetbundleName);
                TextAsset validfortest = databundle.Load("Assets/StreamingAssets/Database/Database", typeof(TextAsset)) as TextAsset;
                pByte = validfortest.bytes;
                // Unload(false) runs after the TextAsset's bytes were copied into pByte and keeps
                // that asset alive.
                databundle.Unload(false);
            }
            else
            {
                using (var fileStream = new FileStream(strDataPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    pByte = new Byte[fileStream.Length];
                    fileStream.Read(pByte, 0, (int)fileStream.Length);
                }
            }
            //解密
            byte[] Dbyte = null;
            Dbyte = EnDecryption.DecryptDESByte(pByte, EnDecryption.EncryptKey);
            //解压
           Dbyte= ZlibCompression.DecompressByteArray(Dbyte);
           // Queries run against this MemoryStream, so the config file on disk is never rewritten.
           MemoryStream ms = new MemoryStream();
           ms.Write(Dbyte, 0, Dbyte.Length);
           _db.OpenStream("ConfigDB", ms);
        }
        else if (dbType == DatabaseType.UserDB && _userDb == null)
        {
            _userDb = new SQLiteDB();
            byte[] pByte;
            string strDataPath = Application.persistentDataPath + "/GameData" + _userDBName;
            using (var fileStream = new FileStream(strDataPath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                pByte = new Byte[fileStream.Length];
                fileStream.Read(pByte, 0, (int)fileStream.Length);
            }
            //解密
            byte[] Dbyte = null;
            Dbyte = EnDecryption.DecryptDESByte(pByte, EnDecryption.EncryptKey);
            // A null result means the user file could not be decrypted. The file is deleted first
            // because initializeUserDB only copies when the file is missing. The packaged copy is
            // then read and decrypted again, which resets stored user data.
            if (Dbyte == null)//解密失败
            {
                File.Delete(strDataPath);
                initializeUserDB();
                using (var fileStream = new FileStream(strDataPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    pByte = new Byte[fileStream.Length];
                    fileStream.Read(pByte, 0, (int)fileStream.Length);
                }
                Dbyte = EnDecryption.DecryptDESByte(pByte, EnDecryption.EncryptKey);
            }
            //解压
            Dbyte = ZlibCompression.DecompressByteArray(Dbyte);
            MemoryStream ms = new MemoryStream();
            ms.Write(Dbyte, 0, Dbyte.Length);
            // The name UserDB lets exicuteSQLiteQuery find this same stream again through
            // sqlite3_stream_find when it saves.
            _userDb.OpenStream("UserDB", ms);
            
           
        }
    }


    /// <summary>
    /// Creates the new table.
    /// </summary>
    /// <param name='dbType'>
    /// Db type.
    /// </param>
    /// <param name='name'>
    /// Table name
    /// </param>
    /// <param name='col'>
    /// Cols
    /// </param>
    /// <param name='colType'>
    /// Col type.
    /// </param>
    public void CreateTable(DatabaseType dbType, string name, string[] col, string[] colType)
    {
        // Drops any table with the same name first, so its rows are lost and the new columns
        // replace the old ones.
        checkDBOpenStatus(dbType);
        DeleteTableIfExists(dbType, name);
        string pQuery = DBQueryCunstructor.GetCreateTableQuery(name, col, colType);
        exicuteSQLiteQuery(dbType, pQuery);
    }

    /// <summary>
    /// Deletes the table if access.
    /// </summary>
    /// <param name='dbType'>
    /// Db type.
    /// </param>
    ///  /// <param name='tableName'>
    /// Table name.
    /// </param>
    public void DeleteTableIfExists(DatabaseType dbType, string tableName)
    {
        checkDBOpenStatus(dbType);
        string pQuery = DBQueryCunstructor.GetDeleteTableIfExistsQuery(tableName);
        exicuteSQLiteQuery(dbType, pQuery);
    }

    /// <summary>
    /// Selects where.
    /// </summary>
    /// <returns>
    /// The where.
    /// </returns>
    /// <param name='dbType'>
    /// Db type.
    /// </param>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='items'>
    /// Items.
    /// </param>
    /// <param name='col'>
    /// Col.
    /// </param>
    /// <param name='operation'>
    /// Operation.
    /// </param>
    /// <param name='values'>
    /// Values.
    /// </param>
    public List<List<string>> SelectWhere(DatabaseType dbType, string tableName, string[] items, string[] col, string[] operation, string[] values)
    {
        // Runs on SQLiteQuery directly rather than through exicuteSQLiteQuery, so a select never
        // triggers a save. Each row holds the values of items in the order given. For example,
        // items {name, lv} gives rows like ["a", "3"].
        checkDBOpenStatus(dbType);
        List<List<string>> pList = new List<List<string>>();
        string pQuery = DBQueryCunstructor.GetSelectWhereQuery(tableName, items, col, operation, values);
        SQLiteDB pSqlDb = null;
        if (dbType == DatabaseType.ConfigDB)
        {
            pSqlDb = _db;
        }
        else if (dbType == DatabaseType.UserDB)
        {
            pSqlDb = _userDb;
        }

        SQLiteQuery pQ = new SQLiteQuery(pSqlDb, pQuery);
        while (pQ.Step())
        {
            List<string> pListInner = new List<string>();
            for (int pI = 0; pI < items.Length; pI++)
            {
                string pS = pQ.GetString(items[pI]); 
                pListInner.Add(pS);
            }
            pList.Add(pListInner);
        }
        pQ.Release();
        return pList;
    }

    /// <summary>
    /// Reads the full table.
    /// </summary>
    /// <returns>
    /// The full table.
    /// </returns>
    /// <param name='dbType'>
    /// Db type.
    /// </param>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    public List<List<string>> ReadFullTable(DatabaseType dbType, string tableName)
    {
        // Reads every column of every row in field order, looking each value up by its field name.
        checkDBOpenStatus(dbType);
        List<List<string>> pList = new List<List<string>>();
        string pQuery = DBQueryCunstructor.GetReadFullTableQuery(tableName);
        SQLiteDB pSqlDb = null;
        if (dbType == DatabaseType.ConfigDB)
        {
            pSqlDb = _db;
        }
        else if (dbType == DatabaseType.UserDB)
        {
            pSqlDb = _userDb;
        }
        SQLiteQuery pQ = new SQLiteQuery(pSqlDb, pQuery);
        while (pQ.Step())
        {
            List<string> pListInner = new List<string>();
            for (int pI = 0; pI < pQ.GetFieldCount();pI++)
            {
                string pS = pQ.GetString(pQ.GetFieldName(pI));
                pListInner.Add(pS);
            }
            pList.Add(pListInner);
        }
        pQ.Release();
        return pList;
    } 

    /// <summary>
    /// Inserts into.
    /// </summary>
    /// <param name='dbType'>
    /// Db type.
    /// </param>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='values'>
    /// Values.
    /// </param>
    public void InsertInto(DatabaseType dbType, string tableName, string[] values)
    {
        checkDBOpenStatus(dbType);
        string pQuery = DBQueryCunstructor.GetInsertIntoQuery(tableName, values);
        // Like the other write methods, on the user database this also rewrites the encrypted
        // file.
        exicuteSQLiteQuery(dbType, pQuery);
    }

    /// <summary>
    /// Updates into.
    /// </summary>
    /// <param name='dbType'>
    /// Db type.
    /// </param>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='cols'>
    /// Cols.
    /// </param>
    /// <param name='colsvalues'>
    /// Colsvalues.
    /// </param>
    public void UpdateInto(DatabaseType dbType, string tableName, string[] cols, string[] colsvalues, string selectkey, string selectvalue)
    {
        checkDBOpenStatus(dbType);
        string pQuery = DBQueryCunstructor.GetUpdateIntoQuery(tableName, cols, colsvalues, selectkey, selectvalue);
        exicuteSQLiteQuery(dbType, pQuery);
    }

    /// <summary>
    /// Deletes the specified dbType, tableName, cols and colsvalues.
    /// </summary>
    /// <param name='dbType'>
    /// Db type.
    /// </param>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='cols'>
    /// Cols.
    /// </param>
    /// <param name='colsvalues'>
    /// Colsvalues.
    /// </param>
    public void Delete(DatabaseType dbType, string tableName, string[] cols, string[] colsvalues)
    {
        checkDBOpenStatus(dbType);
        // The conditions are ORed, so rows matching any one column/value pair are removed.
        string pQuery = DBQueryCunstructor.GetDeleteQuery(tableName, cols, colsvalues);
        exicuteSQLiteQuery(dbType, pQuery);
    }

    /// <summary>
    /// Inserts into specific.
    /// </summary>
    /// <param name='dbType'>
    /// Db type.
    /// </param>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='cols'>
    /// Cols.
    /// </param>
    /// <param name='values'>
    /// Values.
    /// </param>
    public void InsertIntoSpecific(DatabaseType dbType, string tableName, string[] cols, string[] values)
    {
        checkDBOpenStatus(dbType);
        string pQuery = DBQueryCunstructor.GetInsertIntoSpecificQuery(tableName, cols, values);
        exicuteSQLiteQuery(dbType, pQuery);
    }

    /// <summary>
    /// Deletes the contents.
    /// </summary>
    /// <returns>
    /// The contents.
    /// </returns>
    public void DeleteContents(DatabaseType dbType,string tableName)
    {
        checkDBOpenStatus(dbType);
        string pQuery = DBQueryCunstructor.GetDeleteContentsQuery(tableName);
        exicuteSQLiteQuery(dbType, pQuery);
    }

    /// <summary>
    /// Runs one statement with a single Step, which is enough for statements that return no rows.
    /// For the user database it then saves the whole UserDB stream. The stream is read from the
    /// start, compressed, encrypted with the key used to load it and written over the GameData
    /// file, so load and save stay inverse steps.
    /// </summary>
    private void exicuteSQLiteQuery(DatabaseType dbType,string query)
    {
        SQLiteDB pSqlDb = null;
        if (dbType == DatabaseType.ConfigDB)
        {
            pSqlDb = _db;
        }
        else if (dbType == DatabaseType.UserDB)
        {
            pSqlDb = _userDb;
        }
        SQLiteQuery pQ = new SQLiteQuery(pSqlDb, query);
        pQ.Step();
        pQ.Release();
        if (dbType == DatabaseType.UserDB)
        {
            Community.CsharpSqlite.Sqlite3.sqlite3_stream pStream = Community.CsharpSqlite.Sqlite3.sqlite3_stream_find("UserDB");
            byte[] pByte = new byte[pStream.pIO.Length];
            // Rewinds first so the whole stream is read, wherever SQLite left its position.
            pStream.pIO.Seek(0, SeekOrigin.Begin);
            pStream.pIO.Read(pByte, 0, (int)pStream.pIO.Length);
            //压缩
            pByte=ZlibCompression.CompressByteArray(pByte);
            //加密
            byte[] EByte = null;
            EByte = EnDecryption.EncryptDESByte(pByte, EnDecryption.EncryptKey);

            //写入
            MemoryStream ms = new MemoryStream();
            ms.Write(EByte, 0, EByte.Length);
            string strDataPath = Application.persistentDataPath + "/GameData" + _userDBName;
            // Open file for writing 
            using (System.IO.Stream outputFile = System.IO.File.Create(strDataPath))
            {
                // Datastream is the System.IO.Stream and outputfile is the output stream
                CopyStream(ms, outputFile);
            }
            // Each save allocates several full-size copies of the database; a collection is forced
            // right after.
            GC.Collect();
        }
        
    }
   
    /// <summary>
    /// Rewinds input, then copies it in 8192-byte chunks until Read returns 0. For example, 20000
    /// bytes are copied as 8192, 8192 and 3616.
    /// </summary>
    private static void CopyStream(System.IO.Stream input, System.IO.Stream output)
    {
        byte[] buffer = new byte[8192];
        input.Seek(0, SeekOrigin.Begin);
        int bytesRead;

        while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, bytesRead);
            
        }
    }

}
