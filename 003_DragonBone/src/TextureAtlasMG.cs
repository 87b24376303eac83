/*
 * Lazy cache of sprite atlases. loadTexture reads an atlas texture, a material and a JSON frame
 * list from the same resource path and stores one TexTexture per frame under the sheet name.
 * getTextureByName and getAllSpriteNames load a sheet on first use before looking it up.
 * getTextureByWholeFile and getTextureByWholePath instead wrap a whole image in a fresh TexTexture
 * that is never cached.
 */
using System;
using System.Collections.Generic; 
using UnityEngine;
using MiniJSON;

public class TextureAtlasMG : Singleton<TextureAtlasMG>
{                                         
    /// <summary>
    /// Maps each sheet name to a map from short image name to frame; it is created on the first
    /// load.
    /// </summary>
    private Dictionary<string, Dictionary<string, TexTexture> > _textures;

    private string originMatPath = "SpriteSheet/OriginMat";

    //  ResourcePath About Method (Inside Method) 
    private string        _basePath = "SpriteSheet/";
    public TextureAtlasMG() {
        initializeSingleton();
    }

    public void initializeSingleton()
    {
    }
    public void loadTexture(string _name, string basePath)
	{
		if(_textures == null)
		{
			_textures = new Dictionary<string, Dictionary<string, TexTexture> >();
		}
		// The cache key is the sheet name alone, so a later call with another basePath returns the
		// sheet that was loaded first.
		if(_textures.ContainsKey(_name))
		{
			return;
		}

        Dictionary<string, TexTexture> dict = new Dictionary<string, TexTexture>();

        string relativePath = basePath + _name;

        Texture2D imgResource = Singleton<InputOutputMG>.Ins.LoadSpriteSheetTexture2D(relativePath);
        // When the texture is missing nothing is cached, so the next call for this sheet tries to
        // load it again.
        if(imgResource == null)
        {
            DebugEx.Error("Can't find path for texture " + relativePath);
            return;
        }

        Material srcM = Singleton<InputOutputMG>.Ins.LoadSpriteSheetMaterial(relativePath);
        if (srcM == null)
        {
            srcM = Singleton<InputOutputMG>.Ins.LoadSpriteSheetMaterial(originMatPath);
        }
        // The copy lets this sheet's texture be assigned without changing the shared material
        // asset, and every frame of the sheet shares this one copy.
        Material matCopyed = new Material(srcM);
        matCopyed.mainTexture = imgResource;

        // load 
        string strRead = Singleton<InputOutputMG>.Ins.LoadSpriteSheetText(relativePath);

        Dictionary<string, object> parseJson = Json.Deserialize(strRead) as Dictionary<string, object>;
        Dictionary<string, object> texturesJson = (Dictionary<string, object>)parseJson["frames"];
        foreach(string s in texturesJson.Keys)
        {
            // Only the file stem is kept: "ui/icons/sword.png" becomes "ui/icons/sword" and then
            // "sword". Splitting at the first dot also cuts names that contain dots, so "a.b.png"
            // gives "a".
            string imageName = s.Split(new char[] { '.' })[0];
            string[] strArray = imageName.Split(new char[] { '/' });
            int strLen = strArray.Length;
            imageName = strArray[strLen-1];

            Dictionary<string, object> texInfo = texturesJson[s] as Dictionary<string, object>;

            // new tex
            TexTexture newTex = new TexTexture();
            newTex.attachedMaterial = matCopyed;
            newTex.attachedTexture = imgResource;

            // info - rect info
            Dictionary<string, object> rectJson = texInfo["frame"] as Dictionary<string, object>;
            newTex.startX = Convert.ToInt32(rectJson["x"]);
            newTex.startY = Convert.ToInt32(rectJson["y"]);
            newTex.width  = Convert.ToInt32(rectJson["w"]);
            newTex.height = Convert.ToInt32(rectJson["h"]);
            // A conerOffset that is present but not an object leaves the corner at 0, while a
            // missing one marks it with -1.
            if (texInfo.ContainsKey("conerOffset"))
            {
                Dictionary<string, object> conerJson = texInfo["conerOffset"] as Dictionary<string, object>;
                if (conerJson != null)
                {
                    newTex.conerX = Convert.ToInt32(conerJson["x"]);
                    newTex.conerY = Convert.ToInt32(conerJson["y"]);
                }
            }
            else
            {
                newTex.conerX = -1;
                newTex.conerY = -1;
            }

            // info - image name
            newTex.imageName = imageName;

            // Every frame entry needs a boolean "rotated" value, or the cast throws. Rotated
            // frames get width and height exchanged, and the start position is kept as read.
            newTex.isRotated = (bool)texInfo["rotated"];
            if(newTex.isRotated)
            {
                int tmp = newTex.height;
                newTex.height = newTex.width;
                newTex.width = tmp;
                // startX and startY unchanged in packer                           
            }

            // dic add
            try
            {
                // Two frames with the same short name make Add throw; the empty catch keeps the
                // first one and drops the later one.
                dict.Add(imageName, newTex);
            }
            catch
            {
            }
        
        }
		_textures.Add(_name, dict);
	}

    public void loadTexture(string _name)
    {
        loadTexture(_name, _basePath);
    }

    // get all source, load if not
    public string[] getAllSpriteNames(string SpriteSheet)
    {
        // With a null sheet name no load runs and the indexer below throws; a sheet whose texture
        // failed to load throws KeyNotFoundException.
        if (SpriteSheet != null)
            loadTexture(SpriteSheet);


        List<string> result = new List<string>();
        foreach (string k in _textures[SpriteSheet].Keys)
        {
            result.Add(k);        
        }

        return result.ToArray();
    }

    public TexTexture getTextureByName(string _name, string _sheetName, string basePath = null)
	{
        if(_sheetName != null)
        {
            if(basePath == null)
            {
                loadTexture(_sheetName);
            }
            else
            {
                loadTexture(_sheetName, basePath);
            }
        }
		
		TexTexture ret = null;
        
        // Returns null when the sheet or the image is not in the cache.
        if(_textures.ContainsKey(_sheetName))
        {
            Dictionary<string, TexTexture> dict = _textures[_sheetName];
            if(dict.ContainsKey(_name))
            {
                return dict[_name];
            }
        }

		return ret;
	}

    //  return a simgle texture file wrarp open in tex tex, but not cache in mem
    public TexTexture getTextureByWholeFile(string _name, string basePath = null)
    {
        string absolutePath;
        if(basePath == null)
        {
            absolutePath = _basePath + _name;
        }
        else
        {
            absolutePath = basePath + _name;
        }
        

        TexTexture ret = new TexTexture();
        Texture2D t2d = Singleton<InputOutputMG>.Ins.LoadTexture2D(absolutePath);
        ret.attachedTexture = t2d;

        // Each call builds a new material on the Unlit/Transparent Colored shader. startX and
        // startY stay 0, so getUVRect yields the full image, (0, 0, 1, 1).
        Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
        m.mainTexture = t2d;
        ret.attachedMaterial = m;

        ret.width = t2d.width;
        ret.height = t2d.height;

        return ret;
    }

    public TexTexture getTextureByWholePath(string absolutePath)
    {                   
        // Same as getTextureByWholeFile, but the path is used without any base prefix.
        TexTexture ret = new TexTexture();
        Texture2D t2d = Singleton<InputOutputMG>.Ins.LoadTexture2D(absolutePath);       
        ret.attachedTexture = t2d;

        Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
        m.mainTexture = t2d;
        ret.attachedMaterial = m;

        ret.width = t2d.width;
        ret.height = t2d.height;

        return ret;
    }
}
