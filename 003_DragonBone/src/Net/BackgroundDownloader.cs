/*
 * Runs the background update jobs as coroutines on a GameObject that survives scene loads. One job
 * replaces the configuration database when its MD5 differs from the server's checksum. Another
 * fetches versioned asset bundles through Unity's cache. A third refreshes a level's data files by
 * sending their MD5s through a BaseDownloader and unpacking the zip it returns. Each job reports
 * progress through DownloadMG.Ins.updateScript and signals completion through isConfigDown or
 * isLevelUpdated, which callers poll; the flags turn true when a job ends, even if nothing was
 * downloaded or a request failed.
 */
namespace Net
{
    using System;
    using UnityEngine;
    using System.IO;
    using System.Collections;
    using System.Security.Cryptography;
    using System.Collections.Generic;

    using ICSharpCode.SharpZipLib.Zip;
    using ICSharpCode.SharpZipLib.Core;

    public class BackgroundDownloader : MonoBehaviour
    {
        // Update Config ( DB and Animation )

        private string _dbMd5;

        /// <summary>
        /// Cleared at the start of StartUpdateConfigDB and set when _updateConfigDB ends; polled
        /// through DownloadMG.getIsConfigDown.
        /// </summary>
        public bool isConfigDown = false;

        public void ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
        {
            ZipFile zf = null;
            try
            {
                // The file stream is handed to ZipFile and closed through it in the finally block.
                FileStream fs = File.OpenRead(archiveFilenameIn);
                zf = new ZipFile(fs);
                if (!String.IsNullOrEmpty(password))
                {
                    zf.Password = password;     // AES encrypted entries are handled automatically
                }
                // A null or empty outFolder means the current directory. The trailing separator
                // makes the prefix check below respect folder boundaries; without it,
                // "/data/Level" would also accept "/data/LevelX/a.txt".
                string outFolderFull = Path.GetFullPath(String.IsNullOrEmpty(outFolder) ? "." : outFolder);
                if (!outFolderFull.EndsWith(Path.DirectorySeparatorChar.ToString()) &&
                    !outFolderFull.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                {
                    outFolderFull += Path.DirectorySeparatorChar;
                }
                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                    {
                        continue;           // Ignore directories
                    }
                    String entryFileName = zipEntry.Name;

                    // Manipulate the output filename here as desired.
                    String targetsFileName = Path.Combine(outFolder, entryFileName);
                    // Entries whose resolved path lands outside the output folder, such as names
                    // with ".." segments, are skipped instead of written.
                    if (!Path.GetFullPath(targetsFileName).StartsWith(outFolderFull, StringComparison.Ordinal))
                    {
                        continue;           // Ignore entries outside the output folder
                    }

                    byte[] buffer = new byte[4096];     // 4K is optimum
                    Stream zipStream = zf.GetInputStream(zipEntry);
                    
                    string targetDir = Path.GetDirectoryName(targetsFileName);
                    // The directory name is empty only when outFolder is empty and the entry has
                    // no folder part; the file then goes in the current directory.
                    if ( targetDir.Length > 0 )
                    {
                        Directory.CreateDirectory(targetDir);
                    }

                    // Existing files with the same name are overwritten.
                    using (FileStream streamWriter = File.Create( targetsFileName ))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    // Setting ownership makes closing the ZipFile also close fs. If OpenRead
                    // itself throws, zf is null and nothing needs closing.
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }
        }

        public string Md5Sum(string dbpath)
        {
            byte[] Md5Checksum;
            try {
                using (FileStream fs = new FileStream(dbpath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The whole file is read into memory and hashed in one call, so memory use
                    // grows with the file size.
                    Md5Checksum = new Byte[fs.Length];
                    fs.Read(Md5Checksum, 0, (int)fs.Length);
                }

                if (Md5Checksum == null)
                    return null;
            }
            catch(System.Exception e)
            {
                DebugEx.Error("Error" + e.Message);
                // A missing or unreadable file yields null. StartUpdateConfigDB turns that into an
                // empty string, so a missing local database normally triggers a download.
                return null;
            }

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] resu = md5.ComputeHash(Md5Checksum);
            string md5Value = string.Empty;

            for (int i = 0; i < resu.Length; i++)
            {
                // Each hash byte becomes two lowercase hex digits; for example, 10 becomes "a" and
                // is padded to "0a". The 16-byte hash therefore gives 32 characters, and the final
                // PadLeft changes nothing.
                md5Value += Convert.ToString(resu[i], 16).PadLeft(2, '0');
            }
            return md5Value.PadLeft(32, '0');
        }

        /// <summary>
        /// Creates the downloader on its own GameObject that survives scene loads; DownloadMG keeps
        /// the returned component.
        /// </summary>
        public static BackgroundDownloader Initialize()
        {
            GameObject downloaderGameObject = new GameObject("Background Downloader");
            DontDestroyOnLoad(downloaderGameObject);
            return downloaderGameObject.AddComponent<BackgroundDownloader>();
        }

        public void StartUpdateConfigDB()
        {
            isConfigDown = false;

            // Hashes the database at the path DataBaseMG reports; _updateConfigDB compares the
            // server checksum against this value.
            string dbpath = Singleton<DataBaseMG>.Ins.getTargetPathOfConfigDB();
            _dbMd5 = Md5Sum(dbpath);
            if (_dbMd5 == null)
                _dbMd5 = string.Empty;
            // The coroutine yields one frame before requesting anything.
            StartCoroutine("_updateConfigDB");
        }

        private void StopUpdate()
        {
        }

        private IEnumerator _updateConfigDB()
        {
           yield return null;
           string versionfileurl = DownloadMG.Ins.getUpdateConfigUrl() + "Version";
           WWW wwwversion = new WWW(versionfileurl);
           // A failed version request ends the job as done with full progress, keeping whatever
           // database is already present.
           yield return wwwversion;
           if ( wwwversion.error != null )
           {
                DownloadMG.Ins.updateScript.UpdatePercent( 1.0f, 0 );
                isConfigDown = true;

                yield break;
           }

           // The version file is JSON with checksum, filename and size. The checksum is compared
           // as a string with the local MD5, so it has to use the same 32-character lowercase hex
           // form.
           Dictionary<string, object> dic = MiniJSON.Json.Deserialize(wwwversion.text) as Dictionary<string, object>;
           string remoteMd5 = (string)dic["checksum"];
           string remotefilename = (string)dic["filename"];

           DownloadMG.Ins.updateScript.showInstruct(1);
           if (_dbMd5 != remoteMd5) // DB Need Update 
           {
                // Should Update DB ..
                string dbFilepath = DownloadMG.Ins.getUpdateConfigUrl() + remotefilename;
                WWW wwwdownload = new WWW(dbFilepath);

                DownloadMG.Ins.updateScript.showInstruct(2);
                DownloadMG.Ins.updateScript.UpdateProcess( Convert.ToInt32(dic["size"]) );
                // The size from the version file is shown once, then progress is pushed every
                // frame until the download finishes.
                while ( !wwwdownload.isDone )
                {
                    DownloadMG.Ins.updateScript.UpdatePercent( wwwdownload.progress, 0 );
                    yield return null;
                }

                if (wwwdownload.error == null)
                {
                    Debug.Log("Should save new file");
                        // The new file always goes to Database.db under persistentDataPath,
                        // replacing any file there; a failed download writes nothing.
                        string filename = Application.persistentDataPath + "/Database.db";
                        using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                        {
                            fs.Write(wwwdownload.bytes, 0, wwwdownload.bytes.Length);
                        }

                        yield return null;
                    }
            }

            // Reached both after a successful update and when the checksums matched; isConfigDown
            // is set one frame later.
            DownloadMG.Ins.updateScript.UpdatePercent(1.0f, 0);
            yield return null;
            isConfigDown = true;
        }

        public IEnumerator UpdateAnimation(object infoAsset)
        {
            // The dictionary comes from DownloadMG.UpdateAssetBundles and must hold
            // AssetBundleName, SubURL and SubType. SubType must be a boxed int, or the cast
            // throws.
            Dictionary<string, object> info = (Dictionary<string, object>)infoAsset;
            string assetname = (string)info["AssetBundleName"];
            string suburl = (string)info["SubURL"];
            int subtype = (int)info["SubType"];

            DownloadMG.Ins.updateScript.showInstruct(1);
            yield return null;

            // For example, SubURL "/Animation" requests the resource URL + "/Animation/version".
            string versionfileurl = DownloadMG.Ins.getUpdateResourceUrl() + suburl + "/version";
            WWW wwwversion = new WWW(versionfileurl);
            yield return wwwversion;
            if (wwwversion.error == null)
            {
                Dictionary<string, object> dic = MiniJSON.Json.Deserialize(wwwversion.text) as Dictionary<string, object>;
                string remotecrc = (string)dic["checksum"];
                // The checksum field is a decimal CRC string. The CRC and the version go to
                // LoadFromCacheOrDownload, so a cached bundle with the same version is reused
                // instead of downloaded again.
                uint crc = uint.Parse(remotecrc);
                string remotefilename = (string)dic["filename"];
                int currentVersion = Convert.ToInt32(dic["version"]);
                int filesize = Convert.ToInt32(dic["size"]);

                using (var www = WWW.LoadFromCacheOrDownload(DownloadMG.Ins.getUpdateResourceUrl() + suburl + "/" + remotefilename, currentVersion, crc))
                {
                    while (!www.isDone)
                    {
                        DownloadMG.Ins.updateScript.showInstruct(2);
                        DownloadMG.Ins.updateScript.UpdateProcess(filesize);
                        DownloadMG.Ins.updateScript.UpdatePercent(www.progress, subtype);
                        yield return null;
                    }

                    // The loaded bundle is registered under its name together with its version and
                    // URL.
                    AssetBundleMG.Ins.RegisterAssetbundle(assetname, currentVersion, DownloadMG.Ins.getUpdateResourceUrl() + suburl + "/" + remotefilename, www.assetBundle);
                }
            }

            yield return null;
            // Progress for this SubType is set to complete even when the version request failed
            // and nothing was loaded.
            DownloadMG.Ins.updateScript.UpdatePercent(1.0f, subtype);
        }

        // ------------------------ Begin -------------------------- 
        // Update Level
        private string rootLevel;
        /// <summary>
        /// Level id of the running update, sent as LEVELID.
        /// </summary>
        private int currentid;
        /// <summary>
        /// Folder that holds one subfolder per level plus the temporary zip.
        /// </summary>
        private string pathLevelRoot;
        /// <summary>
        /// Reset by updateLevel and set at the end of _updateLevelData; polled through
        /// DownloadMG.getIsLevelDown.
        /// </summary>
        public bool isLevelUpdated = false;
        public void updateLevel(int levelid)
        {
            isLevelUpdated = false;

            pathLevelRoot = Application.persistentDataPath + "/Level/Xml";
            // For example, levelid 12 gives persistentDataPath + "/Level/Xml/12/", containing
            // "12.txt", "AreaTrigger.txt" and "TimeTrigger.txt".
            rootLevel = pathLevelRoot + "/" + levelid.ToString() + "/";
            currentid = levelid;

            string levelString = levelid.ToString() + ".txt";
            string areaTrigger = "AreaTrigger.txt";
            string timeTrigger = "TimeTrigger.txt";

            Dictionary<string, string> lvmd5 = new Dictionary<string, string>();
            // rootLevel must be set before these calls because _calcMd5ForFile resolves names
            // against it; a missing file hashes as an empty string.
            lvmd5.Add(levelString, _calcMd5ForFile(levelString));
            lvmd5.Add(areaTrigger, _calcMd5ForFile(areaTrigger));
            lvmd5.Add(timeTrigger, _calcMd5ForFile(timeTrigger));

            StartCoroutine("_updateLevelData", lvmd5);
        }

        private string _calcMd5ForFile(string filename)
        {
            string fileWithDir = rootLevel + filename;
            string fileMd5 = string.Empty;
            
            if ( File.Exists( fileWithDir ) )
            {
                fileMd5 = Md5Sum(fileWithDir);
            }

            return fileMd5;
        }

        private IEnumerator _updateLevelData(Dictionary<string, string> lvmd5)
        {
            WWWForm request = new WWWForm();
            // The form carries TYPE 2, the platform tag and the level id. It then adds one
            // FILENAMEn and FILEMD5n pair per file, numbered from 0 in the dictionary's
            // enumeration order.
            request.AddField("TYPE", 2);
            request.AddField("PLATFORM", "Develop");
            request.AddField("LEVELID", currentid);

            int idx = 0;
            foreach (string filename in lvmd5.Keys)
            {
                string md5 = lvmd5[filename];
                request.AddField("FILENAME" + idx, filename);
                request.AddField("FILEMD5" + idx, md5);
                idx++;
            }

            // A separate BaseDownloader posts the form and fetches the result; it is polled each
            // frame and destroyed at the end.
            BaseDownloader _downloader = BaseDownloader.Initialize();
            _downloader.setSendWWWForm(request);
            _downloader.StartDownload();

            while (!_downloader.isFinish)
                yield return null;

            if (!_downloader.updateError)
            {
                byte[] result = _downloader.content;
                // A null or empty result means there is nothing new, and the local files stay as
                // they are.
                if (result != null && result.Length > 0)
                {
                    // The old level folder is removed before extraction, so files missing from the
                    // new archive do not remain.
                    if (Directory.Exists(rootLevel))
                        Directory.Delete(rootLevel, true);

                    string pathfile = pathLevelRoot + "/lvtmp.zip";
                    if (File.Exists(pathfile))
                        File.Delete(pathfile);
                    if (!System.IO.Directory.Exists(pathLevelRoot))
                    {
                        System.IO.Directory.CreateDirectory(pathLevelRoot);
                    }

                    using (var fs = new FileStream(pathfile, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(result, 0, result.Length);
                    }

                    // Extracts into the level root rather than rootLevel, so the archive's own
                    // folder layout decides where the files land.
                    ExtractZipFile( pathfile, null, pathLevelRoot );
                    Debug.Log("Download new content!!");
                }
            }

            GameObject.Destroy(_downloader.gameObject);
            // Set even when the request failed, so callers treat a failed update as finished.
            isLevelUpdated = true;
        }

        // ----------------------  END  ----------------------------- 
    }
}
