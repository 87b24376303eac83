/*
 * Central loading and file helper. Asset lookups by path go through DynamicResourceMG's
 * WWWLoadAssetbundlePrefab, and the result is cast to the wanted Unity type. Text and byte files
 * are read from and written to disk under Application.persistentDataPath, which the constructor
 * captures once, so methods that use _appPath directly depend on it having run. Config and text
 * loaders try a local file first and fall back to the bundled TextAsset. The read and write
 * helpers log errors and return false, null or an empty string instead of throwing.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;

public class InputOutputMG : Singleton<InputOutputMG>
{

#region Context parameters

    /// <summary>
    /// Cached Application.persistentDataPath; it is set in the constructor and also lazily by
    /// appPath.
    /// </summary>
    private string _appPath;

    public InputOutputMG()
    {
        initialize();
    }

    public string appPath
    {
        get
        {
            // Lazy fallback so the property works even if the field was never filled.
            if (_appPath == null)
            {
				_appPath = Application.persistentDataPath;
            }
            return _appPath;
        }
    }
    //仅执行一次的初始化操作
    private void initialize()
    {
        if (_appPath == null)
        {
			_appPath = Application.persistentDataPath;

        }
    }

#endregion

#region Dynamic resource loading
    /// <summary>
    /// 加载图片、文本和模型等资源
    /// </summary>
    /// <param name="fileName">资源名字，加载的时候要包含路径</param>
    /// <param name="pos">物体的位置</param>
    /// <param name="rot">物体的旋转</param>
    /// <returns></returns>
    public GameObject InstantiateGO(string fileName, Vector3 pos, Quaternion rot)
    {
        // The asset is loaded with no type, so one that is not a GameObject becomes null through
        // the as cast and is reported as missing.
        GameObject lgameobject = LoadResource(fileName);
        if (lgameobject == null)
        {
			DebugEx.Info("Cannot found prefab" + fileName);
            return null;
        }
        // Instantiate creates a copy of the loaded prefab at the given position and rotation.
        return UnityEngine.Object.Instantiate(lgameobject, pos, rot) as GameObject;
    }
    /// <summary>
    /// 加载图片、文本和模型等资源
    /// </summary>
    /// <param name="fileName">资源名字，加载的时候要包含路径</param>
    /// <returns></returns>
    public GameObject InstantiateGO(string fileName)
    {
        GameObject lgameobject = LoadResource(fileName);
        if (lgameobject == null)
        {
			DebugEx.Info("Cannot found prefab" + fileName);
            return null;
        }
        return UnityEngine.Object.Instantiate(lgameobject) as GameObject;
    }

    public UnityEngine.Sprite LoadSprite(string fileName)
    {
        // If the asset at this path is not a Sprite, the as cast returns null instead of throwing.
        UnityEngine.Object obj = LoadResource(fileName, typeof(UnityEngine.Sprite));
        return obj as Sprite;
    }

    /// <summary>
    /// 加载图片、文本和模型等资源，这里的file_type不能为空，为空则返回空对象
    /// </summary>
    public UnityEngine.Object LoadResource(string fileName, Type fileType)
    {

        UnityEngine.Object result = null;


        // result is always null here, so the loader is always called.
        if (result == null)
        {
            // A null fileType is replaced by UnityEngine.Object, which accepts any asset type,
            // rather than producing a null result.
            if (fileType == null)
            {
                result = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(fileName, typeof(UnityEngine.Object));
            }
            else
            {
                result = (UnityEngine.Object)DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(fileName, fileType);
            }
        }
        return result;
    }

    /// <summary>
    /// 加载预设对象
    /// </summary>
    public GameObject LoadResource(string fileName)
    {
        // An asset that exists but is not a GameObject comes back as null.
        return LoadResource(fileName, null) as GameObject;
    }

    /// <summary>
    /// 加载材质
    /// </summary>
    public Material LoadMaterial(string matName)
    {
            return LoadResource(matName, typeof(Material)) as Material;
    }

    public Texture LoadImage(string pathName)
    {
        return DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(pathName, typeof(Texture)) as Texture;
    }

    public Texture2D LoadCompressTexture2D(string fileName)
    {
        // FileMode.Open throws FileNotFoundException when the file is absent, and nothing here
        // catches it.
        FileStream fs = new FileStream(fileName, FileMode.Open);
        Texture2D texture2D = null;

        if (fs != null)
        {
            MemoryStream imgData;
            ComponentAce.Compression.Libs.zlib.ZOutputStream stream;
            imgData = new System.IO.MemoryStream();
            // This zlib stream is built without a compression level, so it inflates what is
            // written to it into imgData.
            stream = new ComponentAce.Compression.Libs.zlib.ZOutputStream(imgData);
            byte[] bytes = new byte[2000];
            int count;
            // Copies the file in 2000-byte chunks; Read returns 0 at end of file, which ends the
            // loop.
            while ((count = fs.Read(bytes, 0, 2000)) > 0)
            {
                stream.Write(bytes, 0, count);
            }
            // Flush pushes the remaining output into imgData before it is read.
            stream.Flush();

            // LoadImage replaces the 4x4 size with the size of the decoded image.
            texture2D = new Texture2D(4, 4, TextureFormat.RGBA32, false);
            texture2D.LoadImage(imgData.GetBuffer());

            imgData.Close();
            stream.Close();
            fs.Close();
        }
        return texture2D;
    }
    /// <summary>
    /// 加载Texture2D
    /// </summary>
    public Texture2D LoadTexture2D(string fileName)
    {
        // A null name returns null without calling the loader.
        if (fileName == null) {
            return null;
        }
        Texture2D result = null;

        if (result == null)
        {
            return DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(fileName, typeof(Texture2D)) as Texture2D;
        }

        return result;
    }

    #endregion

#region Thelper methods
    /// <summary>
    /// 读取文本文件
    /// </summary>
    public string ReadTxtFromFile(string fileName)
    {
        try
        {
            // The name is appended to the data path with no separator, so it needs its own leading
            // slash. ReadAllLines splits on line breaks and joining with an empty string drops
            // them, so the text comes back as one line. Any failure, including a missing file,
            // yields null.
            return string.Join(string.Empty, File.ReadAllLines(_appPath + fileName));
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// 加载文本文件
    /// </summary>
    public TextAsset LoadTextAsset(string filename)
    {
        try
        {
            // The try catches only exceptions thrown by the loader; a load that returns null gives
            // null without the error log.
            return DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(filename, typeof(TextAsset)) as TextAsset;
        }
        catch
        {
            UnityEngine.Debug.LogError("File not exist on " + filename);
            return null;
        }
    }

    /// <summary>
    /// 加载文本文件
    /// </summary>
    public string LoadText(string filename)
    {
        string localPath = _appPath + "/";
        // For filename "story", this checks persistentDataPath + "/story.txt".
        string localAbsoluteFilePath = localPath + filename + ".txt";
        if (File.Exists(localAbsoluteFilePath))
        {
            UnityEngine.Debug.Log("------>> LoadText: " + filename);
            byte[] bytes = ReadBytes(localAbsoluteFilePath);
            if (bytes != null)
            {
                string txt = Encoding.Default.GetString(bytes);
                return txt;
            }

        }

        // Without a readable local copy, the method falls back to the loader's TextAsset of the
        // same name.
        return LoadTextAsset(filename).text;
    }

    /// <summary>
    /// 加载游戏配置文件，优先加载json文件夹下的文件
    /// </summary>
    /// <param name="filename">无后缀</param>
    /// <returns></returns>
    public byte[] LoadConfig(string filename)
    {
        string localPath = _appPath + "/UserData/";
        // For filename "hero", the local override is persistentDataPath/UserData/hero.bytes; the
        // name is passed without an extension.
        string localAbsoluteFilePath = localPath + filename + ".bytes";
        if (File.Exists(localAbsoluteFilePath))
        {
            DebugEx.Info("------>> LoadConfig: " + filename);
            byte[] bytes = ReadBytes(localAbsoluteFilePath);
            if (bytes != null)
            {
                return bytes;
            }

        }

        // Without a local override, the bundled TextAsset's raw bytes are returned.
        return LoadTextAsset(filename).bytes;
    }

    /// <summary>
    /// txt
    /// </summary>
    public bool WriteTxt(string fileName, string txt)
    {
        try
        {
            // FileMode.Create truncates an existing file or creates a new one; the directory must
            // already exist, or the exception is caught below.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix, so
                    // the file holds plain UTF-8 text that ReadTxt can read back.
                    bw.Write(Encoding.UTF8.GetBytes(txt));
                    return true;
                }
            }
        }
        catch (Exception e)
        {
            // Every failure is logged with the path and stack trace and reported as false rather
            // than thrown.
            DebugEx.Error(fileName);
            DebugEx.Error(e.StackTrace);
            return false;
        }


    }
    public string ReadTxt(string file)
    {
        try
        {
            if (File.Exists(file))
            {
                using (FileStream fs = new FileStream(file, FileMode.Open))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // Reads the whole file and decodes it as UTF-8, the same encoding WriteTxt
                        // uses.
                        return Encoding.UTF8.GetString(br.ReadBytes((Int32)fs.Length));
                    }
                }
            }
            // A missing file is logged and, like any read failure, gives an empty string.
            DebugEx.Error("not " + file);
            return string.Empty;


        }
        catch (Exception e)
        {
            DebugEx.Error(file);
            DebugEx.Error(e.StackTrace);
            return string.Empty;
        }

    }

    /// <summary>
    /// 保存为基础数据
    /// </summary>
    public bool WriteBytes(string fileName, byte[] bytes)
    {
        try
        {
            // WriteAllBytes overwrites any existing file.
            File.WriteAllBytes(fileName, bytes);
            return true;
        }
        catch (Exception e)
        {

            DebugEx.Error(fileName);
            DebugEx.Error(e.StackTrace);
            return false;
        }

    }

    public byte[] ReadBytes(string file)
    {
        try
        {
            if (File.Exists(file))
            {
                return File.ReadAllBytes(file);
            }
            // A missing file or a read failure gives null, which LoadText and LoadConfig check
            // before falling back.
            DebugEx.Error("not " + file);
            return null;

        }
        catch (Exception e)
        {
             DebugEx.Error(file);
            DebugEx.Error(e.StackTrace);
            return null;
        }

    }
#endregion

#region Operational behavior specification

    /// <summary>
    /// 导出一个Texture材质
    /// </summary>
    public Texture2D LoadSpriteSheetTexture2D(string fileName)
    {
        // Goes through loadAssetBundle, so a failed load is logged there and gives null.
        return (Texture2D)loadAssetBundle("SpriteSheet", fileName, typeof(Texture2D));
    }

    /// <summary>
    /// 导入一个Material材质
    /// </summary>
    public Material LoadSpriteSheetMaterial(string fileName)
    {
		try
		{
			// Exceptions from the loader are logged and turned into null; a load that simply finds
			// nothing also gives null.
			return DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(fileName,typeof(Material)) as Material;
		}
		catch
		{
			UnityEngine.Debug.Log("File not exist on " + fileName);
			return null;
		}

    }

    /// <summary>
    /// 导出一个Text
    /// </summary>
    public string LoadSpriteSheetText(string fileName)
    {
         UnityEngine.Object obj =(UnityEngine.Object) loadAssetBundle("SpriteSheet", fileName, typeof(TextAsset));
         return ((TextAsset)obj).text;
    }

    /// <summary>
    /// 导出一个XML
    /// </summary>
    public string LoadLevelXml(string fileName)
    {
        UnityEngine.Object obj = (UnityEngine.Object)loadAssetBundle("LevelXML", fileName , typeof(TextAsset));
        return ((TextAsset)obj).text;
    }

    /// <summary>
    /// 导出一个Sprite游戏中物体的HDMap
    /// </summary>
    public Sprite LoadLevelSprite(string fileName)
    {
        // Uses the sprite loader, which can also pick a sprite out of a sliced sheet.
        UnityEngine.Object obj = (UnityEngine.Object)loadAssetBundleSprite("Level", fileName);
        return (Sprite)obj;
    }

    #region 统一读取异步资源函数

    /// <summary>
    /// 统一读取异步资源函数(根据类型)
    /// </summary>
    /// <param name="assetname">主文件名称</param>
    /// <param name="fileName">子文件名称</param>
    /// <param name="t">读取类型</param>
    public object loadAssetBundle(string assetname, string fileName, System.Type t)
    {
        {
		        try
		        {
					// Any exception from the loader is logged as a missing file and gives null,
					// the same result as a load that returns nothing.
					object asset = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(fileName,t);
                    if (asset != null)
                    {
                        return asset;
                    }
                    else
                    {
                        return null;
                    }
		        }
		        catch
		        {
			        UnityEngine.Debug.Log("File not exist on " + fileName);
			        return null;
		        }
        }
    }
    /// <summary>
    /// 统一读取异步资源函数(读数组分割时用sprite)
    /// </summary>
    /// <param name="assetname"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public object loadAssetBundleSprite(string assetname, string fileName)
    {
        {
            try
            {
                //先直接读文件
                object sprite = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(fileName, typeof(Sprite));
                // The direct lookup by full path is tried first. Only if it finds nothing is the
                // path treated as a sheet folder plus a sprite name.
                if (sprite != null)
                {
                    return sprite;
                }

                //打包后直接读文件刚才读取失败可能打包文件被按照合并srpsrite打包的只能单独处理
                string[] fileNameArray = fileName.Split('/');
                // For example, "UI/Icons/hero" gives layer_name "hero" and folder_name "Icons". A
                // path with no slash makes the index Length - 2 negative; the exception is caught
                // below and null is returned.
                string layer_name = fileNameArray[fileNameArray.Length - 1];
                string folder_name = fileNameArray[fileNameArray.Length - 2];


                // Strips the sprite name and appends the folder name again, so "UI/Icons/hero"
                // becomes "UI/Icons/Icons". The sheet is expected to be named after its folder and
                // to sit inside it.
                string load_path = fileName.Substring(0, fileName.Length - layer_name.Length) + folder_name;


                // LoadAll searches Resources, not the dynamic loader, and returns every sprite at
                // that path, such as the slices of one sheet. The first sprite whose name equals
                // layer_name is returned.
                Sprite[] sprites = Resources.LoadAll<Sprite>(load_path);

                foreach(Sprite s in sprites)
                {
                    if (s.name == layer_name)
                    {
                        return s;
                    }
                }

                  return null;
               
            }
            catch
            {
                UnityEngine.Debug.Log("File not exist on " + fileName);
                return null;
            }
        }
    }

    #endregion

    #endregion

}
